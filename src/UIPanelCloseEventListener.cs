/*
 * Keeps a click-catching panel placed just under the most recently opened panel and closes panels
 * in the reverse order of opening. StartListen pushes the current entry onto a stack, records the
 * new panel and its sibling, moves this object next to that sibling and activates it. Each click
 * calls EndListen, which hides the recorded panel and pops the previous entry to restore its
 * position. Once the stack is empty, this object is hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using CyteTia;
using UnityEngine.UI;

public class UIPanelCloseEventListener : MonoBehaviour, IPointerClickHandler {
    class Entry
    {
        public GameObject curToCloseGo;
        public Transform curSiblingTrans;
        public Entry(GameObject go, Transform tras)
        {
            curToCloseGo = go; curSiblingTrans = tras;
        }

        public void Clear()
        {
            curToCloseGo = null;
            curSiblingTrans = null;
        }
    }

    GameObject mSelfGo;
    Transform mSelfTrans;
    Entry mCurrentEntry;
    Stack<Entry> mEntryToCloseStack = new Stack<Entry>();

    void Awake()
    {
        mSelfGo = this.gameObject;
        mSelfTrans = transform;
    }

    void OnDestroy()
    {
        mSelfGo = null;
        mSelfTrans = null;
        if (mEntryToCloseStack != null && mEntryToCloseStack.Count > 0) {
            while(mEntryToCloseStack.Count > 0) {
                var entry = mEntryToCloseStack.Pop();
                if (entry != null)
                    entry.Clear();
            }
            mEntryToCloseStack.Clear();
        }
        mEntryToCloseStack = null;
        mCurrentEntry = null;
    }

    /// <summary>
    ///     update the sibling index of the panel.
    /// </summary>
    void InsertPanel(Transform siblingTrans)
    {
        mSelfTrans.SetParent(siblingTrans.parent);
        int sib = siblingTrans.GetSiblingIndex();
        // Places this object directly before the sibling. For example, with children A, self, B
        // and target B at 2, self at 1 gives sib 1 and self stays just before B; without the
        // decrement, self would land after B.
        if (mSelfTrans.GetSiblingIndex() < sib)
            sib--;
        mSelfTrans.SetSiblingIndex(sib);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        EndListen();
    }

    public void StartListen(Transform newPanelSibling, GameObject toCloseGameObject)
    {
        if (toCloseGameObject == null)
            return;

        if (mEntryToCloseStack == null)
        {
            mEntryToCloseStack = new Stack<Entry>();
        }

        if (mEntryToCloseStack.Count == 0)
        {
            // The base entry has no panel to close and points at this object's own transform, so
            // restoring it leaves this object where it is.
            mCurrentEntry = new Entry(null, mSelfTrans);
        }

        mEntryToCloseStack.Push(mCurrentEntry);
        mCurrentEntry = new Entry(toCloseGameObject, newPanelSibling);

        InsertPanel(mCurrentEntry.curSiblingTrans);
        mSelfGo.SetActive(true);
    }

    public void EndListen()
    {
        if (mCurrentEntry == null ) {
            mSelfGo.SetActive(false);
            return;
        }

        // The base entry has no panel, so a click after every panel has closed stops here.
        if (mCurrentEntry.curToCloseGo == null)
            return;

        mCurrentEntry.curToCloseGo.SetActive(false);

        if (mEntryToCloseStack == null || mEntryToCloseStack.Count == 0)
        {
            InsertPanel(mSelfTrans);
            return;
        }

        mCurrentEntry = mEntryToCloseStack.Pop();
        InsertPanel(mCurrentEntry.curSiblingTrans);

        if (mEntryToCloseStack.Count == 0)
        {
            mSelfGo.SetActive(false);
        }
    }
}
