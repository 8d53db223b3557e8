/*
 * Animates the shader float "_Distance" on bgMat between 0 and 0.003 in per-frame steps of 0.0002.
 * ChangeEffect0 ramps it up, and ChangeEffect1 or SetDefaultMat ramps it back to 0. The ramp is
 * per frame rather than per second, so its duration depends on frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class Panel_Bg : MonoBehaviour {

    public Image img_bg;

    public Material bgMat;//旋转背景图
    private float changeNum;//计数器;

    private bool change0;
    private bool change1;

    void Awake()
    {
       
    }

    // Use this for initialization
    void Start () {
        bgMat.SetFloat("_Distance", changeNum);
    }
	
	// Update is called once per frame
	void Update () {
        if (change0)
        {
            changeNum += 0.0002f;
            // Reaches the cap after about 15 frames, then clamps and stops rising.
            if (changeNum >= 0.003)
            {
                changeNum = 0.003f;
                change0 = false;
            }

            bgMat.SetFloat("_Distance", changeNum);
        }
        // If both flags are set, the rise and fall happen in the same frame and cancel out.
        if (change1)
        {
            changeNum -= 0.0002f;
            if (changeNum <= 0)
            {
                changeNum = 0;
                change1 = false;
            }

            bgMat.SetFloat("_Distance", changeNum);
        }

    }

    public void SetDefaultMat()
    {
        // Starts the ramp-down only when the value is not already 0.
        if (changeNum != 0)
        {
            ChangeEffect1();
        }
    }

    public void ChangeEffect0()
    {
        change0 = true;
    }
    public void ChangeEffect1()
    {
        change1 = true;
    }
}
