/*
 * Extends Text with inline image tags and clickable link tags. Setting text keeps the raw string
 * and stores a version in which each link becomes a colour tag, recording its vertex range; image
 * tags stay in the text. On each vertex dirty, UpdateQuadImage fills a pool of child Images, and
 * OnPopulateMesh positions them and builds link hit boxes. A press and a release on the same link
 * raise onHrefClick with its href.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Text;

/// <summary>
/// 可以添加图片和带颜色的昵称
/// 格式：<quad name=QuadImage size=32 width=1 />
/// 格式：<a href=http://www.xxx.com color=#57D6AEFF click_color=#57D6AE66>86</a> 
/// </summary>
public class SuperText : Text, IPointerDownHandler, IPointerUpHandler
{
    //匹配图片
    private static readonly Regex s_Regex =
        new Regex(@"<quad name=(.+?) size=(\d*\.?\d+%?) width=(\d*\.?\d+%?) />", RegexOptions.Singleline);

    //匹配超链接
    private static readonly Regex s_HrefRegex =
        new Regex(@"<a href=([^>\n\s]+) color=([^>\n\s]+) click_color=([^>\n\s]+)>(.*?)(</a>)",
            RegexOptions.Singleline);

    #region 图片相关
    /// <summary>
    /// Runs synchronously, so the pool matches the tags before the deferred mesh rebuild reads
    /// m_ImagesVertexIndex.
    /// </summary>
    public override void SetVerticesDirty()
    {
        base.SetVerticesDirty();
        //更新图片
        UpdateQuadImage();
    }

    //图片池
    readonly List<Image> m_ImagesPool = new List<Image>();
    //图片位置
    readonly List<int> m_ImagesVertexIndex = new List<int>();

    private string m_orignText = string.Empty;

    public override string text
    {
        get
        {
            return base.text;
        }
        set
        {
            m_orignText = value;
            base.text = GetOutputText();
        }
    }

    public string OrignText
    {
        get
        {
            return m_orignText;
        }
    }

    /// <summary>
    /// Matches are found in the output text, so indices also count the colour tags added for links.
    /// The i-th tag uses the i-th pool image, and index*4 + 3 is the last vertex of the tag's first
    /// character: a tag at index 10 uses vertex 43.
    /// </summary>
    protected void UpdateQuadImage()
    {
        m_ImagesVertexIndex.Clear();
        MatchCollection matches = s_Regex.Matches(text);
        for (int i = 0; i < matches.Count; i++)
        {
            Match match = matches[i];
            //图片下标
            int index = match.Index;
            //一样顶点数为4，第三个为半径
            int endIndex = index * 4 + 3;
            m_ImagesVertexIndex.Add(endIndex);

            //池子里的头像被销毁了
            m_ImagesPool.RemoveAll(image => image == null);
            // An emptied pool is refilled from the Images already under this object before any new
            // one is made.
            if (m_ImagesPool.Count == 0)
            {
                GetComponentsInChildren<Image>(m_ImagesPool);
            }
            //不够用，就增加一个,每次循环m_ImagesVertexIndex就会增加一个
            if (m_ImagesVertexIndex.Count > m_ImagesPool.Count)
            {
                GameObject go = DefaultControls.CreateImage(new DefaultControls.Resources());
                go.layer = gameObject.layer;
                RectTransform rt = go.transform as RectTransform;

                if (rt)
                {
                    rt.SetParent(rectTransform);
                    rt.localPosition = Vector3.zero;
                    rt.localRotation = Quaternion.identity;
                    rt.localScale = Vector3.one;
                }

                m_ImagesPool.Add(go.GetComponent<Image>());
            }

            //QuadImage
            string imageName = match.Groups[1].Value;
            // The size, without a trailing %, is read in invariant culture as the side of a square
            // image: size=32 gives 32×32.
            float imageSize = float.Parse(match.Groups[2].Value.TrimEnd('%'), CultureInfo.InvariantCulture);

            Image img = m_ImagesPool[m_ImagesVertexIndex.Count - 1];
            if (img.sprite == null || img.sprite.name != imageName)
            {
                img.sprite = Resources.Load<Sprite>(imageName);
            }

            img.rectTransform.sizeDelta = new Vector2(imageSize, imageSize);
            img.enabled = true;
        }

        //多余的图片隐藏
        for (int i = m_ImagesVertexIndex.Count; i < m_ImagesPool.Count; i++)
        {
            if (m_ImagesPool[i])
            {
                m_ImagesPool[i].enabled = false;
            }
        }
    }

    /// <summary>
    /// After the glyph quads are built, each inline image is placed with its lower left corner on
    /// its tag's vertex, and each link gets one box per line from its vertices.
    /// </summary>
    protected override void OnPopulateMesh(Mesh toFill)
    {
        base.OnPopulateMesh(toFill);
        Vector3[] verts = toFill.vertices;
        for (int i = 0; i < m_ImagesVertexIndex.Count; i++)
        {
            // Indices past the vertex array are skipped, and those images keep their last
            // position.
            if (m_ImagesVertexIndex[i] < verts.Length)
            {
                RectTransform rt = m_ImagesPool[i].rectTransform;
                rt.anchoredPosition = (Vector2)verts[m_ImagesVertexIndex[i]] + rt.sizeDelta / 2;
            }
        }
        foreach (HrefInfo hrefInfo in m_HrefInfos)
        {
            hrefInfo.boxes.Clear();
            // A link whose first vertex is not generated gets no box and cannot be pressed.
            if (hrefInfo.startIndex >= verts.Length)
            {
                continue;
            }
            Bounds bounds = new Bounds(verts[hrefInfo.startIndex], Vector3.zero);
            for (int i = hrefInfo.startIndex; i <= hrefInfo.endIndex && i < verts.Length; i++)
            {
                // A quad starting left of the box's right edge begins the link's next line.
                if ((i - hrefInfo.startIndex) % 4 == 0 && verts[i].x + 1 < bounds.max.x)
                {
                    hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));
                    bounds = new Bounds(verts[i], Vector3.zero);
                }
                bounds.Encapsulate(verts[i]);
            }
            // The last open box is always added, so a one-line link gets exactly one box.
            hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));
        }
    }

    #endregion

    #region 超链接

    //超链接信息类
    private class HrefInfo
    {
        public int startIndex;
        public int endIndex;
        public string name;
        public readonly List<Rect> boxes = new List<Rect>();
    }

    [Serializable]
    public class HrefClickEvent : UnityEvent<string> { }

    [SerializeField]
    private HrefClickEvent m_OnHrefClick = new HrefClickEvent();

    //超链接信息列表
    private readonly List<HrefInfo> m_HrefInfos = new List<HrefInfo>();

    //文本构造器
    private static readonly StringBuilder s_TextBuilder = new StringBuilder();

    public HrefClickEvent onHrefClick
    {
        get { return m_OnHrefClick; }
        set { m_OnHrefClick = value; }
    }

    /// <summary>
    /// Ordinal of the pressed link in m_HrefInfos, or −1. GetOutputText gives that link its
    /// click_color the next time it runs.
    /// </summary>
    private int m_curClickHrefID = -1;

    /// <summary>
    /// 得到最后的文本（超链接标签替换为标签）
    /// </summary>
    protected string GetOutputText()
    {
        if (m_orignText == null || m_orignText == string.Empty)
        {
            return string.Empty;
        }

        s_TextBuilder.Length = 0;
        m_HrefInfos.Clear();
        //目标字符串的截取索引
        int indexText = 0;
        //超链接顶点数
        int hrefCount = 0;

        foreach (Match match in s_HrefRegex.Matches(m_orignText))
        {
             //超链接里的文本起始顶点索引（超链接坐标）
            //正则表达式处理后的text
            s_TextBuilder.Append(m_orignText.Substring(indexText, match.Index - indexText));
            // hrefCount holds the link's ordinal before the increment, so the first link is
            // compared with 0.
            if (hrefCount++ == m_curClickHrefID)
                s_TextBuilder.Append(string.Format("<color={0}>", match.Groups[3].Value));
            else
                s_TextBuilder.Append(string.Format("<color={0}>", match.Groups[2].Value));

            // Counts every character already in the builder, the new colour tag included, at four
            // vertices each. Example: "Hi " plus "<color=#F00>" is 15 characters, so a
            // two-character link spans vertices 60 to 67.
            HrefInfo hrefInfo = new HrefInfo
                                {
                    startIndex = s_TextBuilder.Length * 4,//超链接里的文本起始顶点索引, 一个文本对应4个顶点
                    endIndex = (s_TextBuilder.Length + match.Groups[4].Length - 1) * 4 + 3,
                    name = match.Groups[1].Value
                };
            //超链接信息列表
            m_HrefInfos.Add(hrefInfo);

            s_TextBuilder.Append(match.Groups[4].Value);
            s_TextBuilder.Append("</color>");
            indexText = match.Index + match.Length;
        }

        // Text after the last link, or the whole string if there is no link, is copied unchanged.
        s_TextBuilder.Append(m_orignText.Substring(indexText, m_orignText.Length - indexText));

        return s_TextBuilder.ToString();
    }

    /// <summary>
    /// Maps the press into this text's local space, where the mesh vertices lie. Returns the first
    /// link with a box containing it, or null.
    /// </summary>
    private HrefInfo GetTouchHref(PointerEventData eventData)
    {
        //转化坐标系
        Vector2 lp;
        RectTransformUtility.ScreenPointToLocalPointInRectangle
            (rectTransform, eventData.position, eventData.pressEventCamera, out lp);
        //判断lp落在哪个矩形框内
        for (int i = 0; i < m_HrefInfos.Count; i++)
        {
            HrefInfo hrefInfo = m_HrefInfos[i];
            var boxes = hrefInfo.boxes; 
            for (int j = 0; j < boxes.Count; j++)
            {
                if (boxes[j].Contains(lp))
                {
                    return hrefInfo;
                }
            }
        }
        return null;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        HrefInfo hrefInfo = GetTouchHref(eventData);
        if (hrefInfo != null)
        {
            m_curClickHrefID = m_HrefInfos.FindIndex(d => d == hrefInfo);
            SetVerticesDirty();
        }
        else
        {
            eventData.Reset();
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        HrefInfo hrefInfo = GetTouchHref(eventData);
        if (hrefInfo != null)
        {
            // Fires only when the release lands on the link that was pressed. The pressed index is
            // cleared afterwards either way.
            if (m_curClickHrefID == m_HrefInfos.FindIndex(d => d == hrefInfo))
            {
                m_OnHrefClick.Invoke(hrefInfo.name);
            }
        }
        else
        {
            eventData.Reset();
        }
        m_curClickHrefID = -1;
        SetVerticesDirty();
    }
    #endregion
}
