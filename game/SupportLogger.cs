using UnityEngine;

/// <summary>
/// Creates a single persistent SupportLogging object, if none exists yet.
/// Instantiate this script on a new GameObject to enable logging.
/// </summary>
public class SupportLogger : MonoBehaviour {

    /// <summary>Passed on to the created SupportLogging component.</summary>
    public bool LogTrafficStats = true;

    public void Start() {
        // Looking the object up by name keeps a single logger alive when this runs again after a
        // scene reload.
        GameObject go = GameObject.Find("PunSupportLogger");
        if (go == null) {
            go = new GameObject ("PunSupportLogger");
            DontDestroyOnLoad(go);

            var logger = go.AddComponent<SupportLogging>();
            logger.LogTrafficStats = LogTrafficStats;
        }
    }
}
