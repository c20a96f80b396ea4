/*
 * Loads an avatar prefab through the resource manager and places a copy under m_AvatarRoot as a
 * display-only model. InitAvatar does nothing without a root. The load callback instantiates the
 * prefab at the root's local origin, removes every root component except Transform and Animator,
 * and hides the child at Point01/DM_Light if it exists.
 */
using UnityEngine;

namespace CyteTia
{
    using CyteTia.Framework;

    public class YLUIAvatar : MonoBehaviour
    {
        [Header("Avater显示根结点")]
        public GameObject m_AvatarRoot = null;

        void OnDestroy()
        {
            m_AvatarRoot = null;
        }

        public void InitAvatar(string strPrefab)
        {
            if (m_AvatarRoot == null)
            {
                return;
            }

            Singleton<ResourceManager>.Instance.LoadResource(strPrefab, typeof(GameObject), OnAvatarLoadSuccess, null, true, false);
        }

        void OnAvatarLoadSuccess(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            // A failed load logs the error text when there is one and leaves the root empty.
            if (resource == null)
            {
                if (error != null)
                {
                    Debug.Error(error);
                }

                return;
            }

            GameObject avatarModel = UnityEngine.Object.Instantiate(resource) as GameObject;
            avatarModel.transform.SetParent(m_AvatarRoot.transform);
            avatarModel.transform.position = Vector3.zero;
            avatarModel.transform.localPosition = Vector3.zero;
            avatarModel.transform.localRotation = Quaternion.identity;

            // Keeping only Transform and Animator leaves the model animatable while dropping the
            // prefab root's other behaviours; components on child objects are not touched.
            Component[] components = avatarModel.GetComponents<Component>();
            if (components != null)
            {
                for (int i = 0; i < components.Length; ++i)
                {
                    if (components[i] is Transform)
                    {
                        continue;
                    }

                    if (components[i] is Animator)
                    {
                        continue;
                    }

                    UnityEngine.Object.Destroy(components[i]);
                }
            }

            Transform trans = avatarModel.transform.Find("Point01/DM_Light");
            if (trans != null)
            {
                trans.gameObject.SetActive(false);
            }
        }
    }
}
