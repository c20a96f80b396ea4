/*
 * Lays out a linked chain of nodes so that a node's slot is taken by the next one when it is
 * inactive. Each node records its starting local position once. Whenever any node is enabled or
 * disabled, the chain is walked to its last node and positions are recomputed back toward the
 * first. A node sits at its own original position if the node before it is active, and otherwise
 * at the position that node would have had.
 */
using UnityEngine;

namespace CyteTia
{
    public class AutoReplace : MonoBehaviour
    {
        public AutoReplace m_PreviousNode;//上一层级，可为空
        public AutoReplace m_NextNode;//下一层级，可为空
        private Vector3 m_OriPosition;
        private bool m_HasOriPosition;
        void Start()
        {
            GetOriPosition();
        }

        private Vector3 GetOriPosition()
        {
            if (!m_HasOriPosition)
            {
                m_OriPosition = transform.localPosition;
                m_HasOriPosition = true;
            }
            return m_OriPosition;
        }
        void OnEnable()
        {
            Replace();
        }

        void OnDisable()
        {
            Replace();
        }

        public void Replace()
        {
            AutoReplace root = this;
            // Follows m_NextNode to the end of the chain; a cycle in the links would loop forever.
            for (AutoReplace node = m_NextNode; node != null; node = node.m_NextNode)
            {
                root = node;
            }

            AutoSet(root);
        }

        private void AutoSet(AutoReplace ar)
        {
            Vector3 pos = SetPos(ar);
            // Inactive nodes keep their transform; only active ones are moved.
            if (ar.gameObject.activeInHierarchy)
            {
                ar.transform.localPosition = pos;
            }
        }

        private Vector3 SetPos(AutoReplace ar)
        {
            Vector3 oriPos = ar.GetOriPosition();
            if (ar.m_PreviousNode == null)
            {
                // m_OriPosition is recorded the first time the node is visited, before it is moved.
                return oriPos;
            }

            // The recursion positions every earlier node first. E.g. with A active, B inactive and
            // C last, B's computed slot is its own original position because A is active, and C
            // takes that slot.
            AutoReplace top = ar.m_PreviousNode;
            Vector3 topPos = SetPos(top);
            if (top.gameObject.activeInHierarchy)
            {
                top.transform.localPosition = topPos;
                return oriPos;
            }
            else
            {
                return topPos;
            }
        }
    }
}
