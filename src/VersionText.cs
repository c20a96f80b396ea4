/*
 * Fills the Text component on the same object with the main and resource versions as "Ver:…
 * Res:…". The text stays blank until version info is ready, and it is rebuilt each time the static
 * version-change event fires.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

public class VersionText : MonoBehaviour
{
    private Text versionText = null;

    private void Awake()
    {
        versionText = GetComponent<Text>();
        if (versionText != null)
        {
            versionText.text = string.Empty;
        }

        // If the versions are already loaded, the text is shown at once; otherwise the event
        // subscription fills it in later.
        if (VersionHelper.IsInit())
        {
            ShowCurVersion();
        }

        VersionHelper.OnVersionChangeEvent += ShowCurVersion;
    }

    private void OnDestroy()
    {
        versionText = null;

        // The event is static, so it must be unsubscribed here or it would keep calling back into
        // a destroyed component.
        VersionHelper.OnVersionChangeEvent -= ShowCurVersion;
    }

    private void ShowCurVersion()
    {
        if (versionText != null)
        {
            string strMainVersion = VersionHelper.GetMainVersion();
            string strResVersion = VersionHelper.GetResVersion();
            versionText.text = string.Format("Ver:{0} Res:{1}", strMainVersion, strResVersion);
        }
    }
}
