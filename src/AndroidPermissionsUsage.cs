/*
 * Checks whether external-storage write access is granted and, if not, requests both read and
 * write storage permissions, logging the outcome. One lazily created instance is reached through
 * Instance, and callers start the check with InitiatePermissionsUsage.
 */
using UnityEngine;
using System;

public class AndroidPermissionsUsage
{
    const string WRITE_STORAGE_PERMISSION="android.permission.WRITE_EXTERNAL_STORAGE";
    const string READ_STORAGE_PERMISSION="android.permission.READ_EXTERNAL_STORAGE";
    static AndroidPermissionsUsage _instance;

    static Action<string> ex;
    static Action<string> ey;

    string[] permissionNames = {
        WRITE_STORAGE_PERMISSION,
        READ_STORAGE_PERMISSION
    };
    AndroidPermissionsUsage()
    {

    }
    public static AndroidPermissionsUsage Instance
    {
        get
        {
            // The instance is created on first access and reused after that.
            if (_instance == null)
                _instance = new AndroidPermissionsUsage();
            return _instance;
        }
    }
    public void InitiatePermissionsUsage()
    {
        if (!CheckPermissions())
            AskForGrantPermissions();
    }
    bool CheckPermissions()
    {
        if(Application.platform != RuntimePlatform.Android)
        {
            // Other platforms count as already granted, so no request is made there.
            return true;
        }
        // Only the write permission is checked, even though both permissions are requested.
        return AndroidPermissionsManager.IsPermissionGranted(WRITE_STORAGE_PERMISSION);
    }
    void AskForGrantPermissions()
    {
        // Both permissions are requested in a single call, and either result only produces a log
        // message.
        AndroidPermissionsManager.RequestPermission(permissionNames, new AndroidPermissionCallback(
            grantedPermission =>
            {
                Debug.Log("permissions granted");
            },
            deniedPermission =>
            {
                Debug.Log("permissions denied");

            }
            ));
    }
}
