/*
 * Runs the loading screen. Init creates the prefab named by PrefabPath, places it under this
 * object, raises its canvas sorting order and finds the progress slider, its label and a tip text
 * through a UILuaBridge. LoadingRandomInfoText, started by Start or RandomText, changes the tip
 * every six seconds until Over sets the finished flag. Init must run before LoadingCallBack or the
 * first tip change, because both use the components Init finds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using GalvaTra;
using System.Collections.Generic;
using System;

public class LoadingBase : MonoBehaviour
{
    public string PrefabPath;
    public GameObject UILoading;
    private Slider _LoadingPercent;
    private Text _LoadingText;
    private Text _InfoTip;
    /// <summary>
    /// Only Over sets this flag. It stops the tip loop and is the value IsLoadingOver returns.
    /// </summary>
    private bool _LoadingOver = false;
    /// <summary>
    /// While this is true the tip loop keeps running but leaves the current text alone.
    /// </summary>
    private bool _NoticeStopped = false;
    List<string> _RandomTextList = new List<string>();

	string[] tips = {"提示：体力每15分钟会恢复一点","提示：充值vip会有更多特权","提示：小游戏可以赚金币"};

    public Slider LoadingPercent
    {
        get
        {
            return _LoadingPercent;
        }
    }

    public bool IsLoadingOver()
    {
        return _LoadingOver;
    }

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        RandomText();
    }

    public void Init()
    {
        UILoading = UnityAllSceneSingleton<ResourceManager>.Instance.GetGameObject(null, PrefabPath, true);
        UILoading.transform.SetParent(transform);
        Canvas canvas = UILoading.GetComponent<Canvas>();
        if (canvas != null)
        {
            // A sorting order of 100 draws the loading canvas above any canvas with a lower order.
            canvas.sortingOrder = 100;
        }
        UILuaBridge luaBridge = UILoading.AddComponent<UILuaBridge>();
        _LoadingPercent = luaBridge.GetMainComponent("LoadingBar") as Slider;
        _LoadingPercent.value = 0;
        _LoadingText = luaBridge.GetMainComponent("LoadingBar/LoadingText") as Text;
        _InfoTip = luaBridge.GetMainComponent("Tips/TipInfo") as Text;
    }

    public void RandomText()
    {
        StartCoroutine(LoadingRandomInfoText());
    }

    public void LoadingCallBack(string text, float percent)
    {
        _LoadingPercent.value = percent;
		_LoadingText.text = "请稍后";
    }

    public void Over()
    {
        _LoadingOver = true;
    }

    public bool IsOver()
    {
        // This checks the slider value, not _LoadingOver, so the two can differ.
        return _LoadingPercent.value >= 1;
    }

    public void StopNotice(bool flag)
    {
        _NoticeStopped = flag;
    }

    public void OnDestroy()
    {
    }

    IEnumerator LoadingRandomInfoText()
    {
        while (!_LoadingOver)
        {
            if (!_NoticeStopped && tips.Length > 0)
            {
                // The integer Random.Range excludes its upper bound. With three tips the index is
                // 0, 1 or 2.
                int index = UnityEngine.Random.Range(0, tips.Length);
                _InfoTip.text = TranslateString(tips[index]);
            }
			// The wait comes after the update, so the first tip appears at once. The loop can run
			// up to six seconds after Over before it ends.
			yield return new WaitForSeconds(6);
        }
    }

    string TranslateString(string desc)
    {
        return desc;
    }
}
