/*
 * Every 6 seconds, clears each of two panels and spawns the prefab pfb_effect[effectType] at a
 * random point inside it. Setting effectType to -1 pauses spawning.
 */
using UnityEngine;
using UnityEngine.UI;

public class Panel_BgEffect : MonoBehaviour {

    public int bgType;
    public int effectType;

    public Image img_bg0;
    public Image img_bg1;

    public RectTransform rt_leftEffectBg;
    public RectTransform rt_rightEffectBg;

    public GameObject[] pfb_effect;
    private float time0;
    private float time1;

    // Use this for initialization
    void Start () {
        // The left timer starts full, so it fires on the first frame. The right timer starts at 3,
        // so it fires 3 seconds later, and the two panels stay half a period apart.
        time0 = 6;
        time1 = 3;
    }
	
	// Update is called once per frame
	void Update () {
        if (effectType != -1)
        {
            time0 += Time.deltaTime;
            time1 += Time.deltaTime;

            if (time0 >= 6)
            {
                time0 = 0;
                CreateEffect(rt_leftEffectBg);
            }
            if (time1 >= 6)
            {
                time1 = 0;
                CreateEffect(rt_rightEffectBg);
            }
        }
    }

    void CreateEffect(RectTransform _rtPanel)
    {
        for (int i = 0; i < _rtPanel.transform.childCount; i++)
        {
            // Destroy takes effect at the end of the frame, so childCount and the indices stay
            // stable during this loop.
            GameObject.Destroy(_rtPanel.transform.GetChild(i).gameObject);
        }

        GameObject effectItem = GameObject.Instantiate(pfb_effect[effectType]);
        effectItem.name = "_effect";
        effectItem.transform.SetParent(_rtPanel);
        var tempRT = effectItem.transform.GetComponent<RectTransform>();
        // The position is within half the panel size of its pivot, so a 200-wide panel gives x
        // between -100 and 100.
        var posX = UnityEngine.Random.Range(-_rtPanel.sizeDelta.x / 2, _rtPanel.sizeDelta.x / 2);
        var posY = UnityEngine.Random.Range(-_rtPanel.sizeDelta.y / 2, _rtPanel.sizeDelta.y / 2);
        tempRT.anchoredPosition = new Vector2(posX, posY);
        // Scale is reset after SetParent, which by default keeps the world transform and can
        // change the local scale.
        tempRT.localScale = Vector3.one;
    }
}
