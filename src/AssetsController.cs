/*
 * Downloads a level file into the persistent data folder when no copy exists there, as a coroutine
 * the caller must run. Awake records network reachability in Variables.isInternetOn.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Keeps the downloadable level files in Application.persistentDataPath, fetched from
/// downloadAddress when missing.
/// </summary>
public class AssetsController : MonoBehaviour
{
    public string downloadAddress;

    void Awake()
    {
        Variables.isInternetOn = Application.internetReachability != NetworkReachability.NotReachable;
    }

    public IEnumerator CheckAsset(bool openLevel, Enums.TypeOfFilesForDownload type, int levelNumber)
    {
        // Type name in lower case plus the number; for example, SCENE and 3 give "scene3", both
        // locally and on the server.
        string fileName = type.ToString().ToLower() + levelNumber;
        string path = Path.Combine(Application.persistentDataPath, fileName);
        if (!File.Exists(path))
        {
            UnityWebRequest request = UnityWebRequest.Get(downloadAddress + fileName);
            yield return request.SendWebRequest();
            // On failure nothing is written, so a later call tries again.
            if (!string.IsNullOrEmpty(request.error))
            {
                Debug.Log("Download of " + fileName + " failed: " + request.error);
                yield break;
            }
            // The file is written only after a successful response, so its presence means a
            // finished download.
            File.WriteAllBytes(path, request.downloadHandler.data);
            Debug.Log("Downloaded " + fileName);
        }
    }
}
