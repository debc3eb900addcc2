/*
 * Gives one shared logger, created on the first read of Instance, whose Log hands each message
 * unchanged to Debug.Log.
 */
using UnityEngine;

/// <summary>
/// Logs through Debug.Log.
/// </summary>
public class CALogManager
{
    static CALogManager _instance;

    public static CALogManager Instance
    {
        get
        {
            if (_instance == null)
                _instance = new CALogManager();
            return _instance;
        }
    }
    public void Log(string message)
    {
        Debug.Log(message);
    }
}
