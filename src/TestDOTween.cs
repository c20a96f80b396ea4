using UnityEngine;
using CyteTia;
using DG.Tweening;

public class TestDOTween : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // OnStepComplete fires after each of the three loops; OnComplete fires once, after the
        // last.
        Tweener mMoveTw = gameObject.transform.DOLocalMoveX(-400, 2).OnStart(SSSSSSS).OnComplete(EEEEEEEE).OnStepComplete(Step).SetLoops(3).SetEase(Ease.InOutFlash);
        Tweener mRotateTw = gameObject.transform.DOLocalRotate(new Vector3(0, 180, 0), 2).SetLoops(3);
        Tweener mScaleTw = gameObject.transform.DOScale(2, 2);
        // Appended tweens play one after another: the 6 s move, then the 6 s rotation, then the 2
        // s scale.
        Sequence mSeqTw = DOTween.Sequence();
        mSeqTw.Append(mMoveTw);
        mSeqTw.Append(mRotateTw);
        mSeqTw.Append(mScaleTw);
    }
    private void SSSSSSS()
    {
        CyteTia.Debug.Error("SSSSSS");
    }
    private void EEEEEEEE()
    {
        CyteTia.Debug.Error("EEEEEEEEEEEEE");
    }
    private void Step()
    {
        CyteTia.Debug.Error("Step");
    }
}
