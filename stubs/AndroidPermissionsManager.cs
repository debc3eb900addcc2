// Stand-in for the Android permissions plug-in and its device: the console answers each request.
using System;
using System.Collections.Generic;

public static class AndroidPermissionsManager
{
    static HashSet<string> grantedPermissions = new HashSet<string>();

    public static bool IsPermissionGranted(string permissionName)
    {
        return grantedPermissions.Contains(permissionName);
    }

    public static void RequestPermission(string[] permissionNames, AndroidPermissionCallback callback)
    {
        foreach (string permissionName in permissionNames)
        {
            Console.WriteLine("Allow " + permissionName + "? (y/n)");
            if (Console.ReadLine() == "y")
            {
                grantedPermissions.Add(permissionName);
                callback.onGranted(permissionName);
            }
            else
                callback.onDenied(permissionName);
        }
    }
}

public class AndroidPermissionCallback
{
    public Action<string> onGranted;
    public Action<string> onDenied;

    public AndroidPermissionCallback(Action<string> onGranted, Action<string> onDenied)
    {
        this.onGranted = onGranted;
        this.onDenied = onDenied;
    }
}
