/*
 * Loads a layout file of per-page image settings and serves them by page name. Load reads the XML
 * into a two-level map: from page name, to node path, to the sprite paths for the normal,
 * disabled, highlighted and pressed states. Attributes that are absent are stored as empty
 * strings. GetUIConfig returns a page's inner map, or null if the page is unknown.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Security;
using GalvaTra;

// *  维护xml打开，缓存图片的地址 
public class ImageNode
{
    /// <summary>
    /// All four paths default to empty rather than null, so a missing sprite shows up as an empty
    /// string.
    /// </summary>
    public string imgPath = string.Empty;
    public string disabledSprite = string.Empty;
    public string highlightedSprite = string.Empty;
    public string pressedSprite = string.Empty;
}

public class UIManager : UnityAllSceneSingletonVisible<UIManager>
{
    // 键1：页面名称，如gamestartform
    // 键2：节点地址（父节点路径+子节点名称）。为1时表示值为本身 //边角信息单独给出，强制由程序接口调用。sliced类型在结合imgPath出来的cellSize使用
    // 值：图片的资源（FilePath）
    private Dictionary<string, Dictionary<string, ImageNode>> UILayoutImages = new Dictionary<string, Dictionary<string, ImageNode>>();

    public void Load()
    {
        byte[] buff = ResourceManager.Instance.GetFileData("2D/Gui/UILayout.xml");
        // A missing file leaves the map empty, so every GetUIConfig lookup returns null.
        if(buff == null)
        {
            return;
        }
        SecurityElement se = MiniXmlParser.Instance.ParseXml(buff);
        if (se.Children == null || se.Children.Count == 0)
        {
            return;
        }
        for (int i = 0; i < se.Children.Count; ++i)
        {
            SecurityElement page = (SecurityElement)se.Children[i];

            // Layout的节点
            string currentNodeName = page.Attribute("name");

            // 页面名称
            Dictionary<string, ImageNode> dic = new Dictionary<string, ImageNode>();

            // 如果子节点数量为0
            if (page.Children == null)
            {
                // A page with no children is skipped entirely and gets no map.
                continue;
            }

            for (int j = 0; j < page.Children.Count; ++j)
            {
                SecurityElement item = (SecurityElement)page.Children[j];

                // 节点路径
                string nodeName = item.Attribute("nodePath");

                ImageNode node = new ImageNode();
                node.imgPath = (item.Attribute("imgPath") == null) ? string.Empty : item.Attribute("imgPath");

                node.disabledSprite = (item.Attribute("disabledSprite") == null) ? string.Empty : item.Attribute("disabledSprite");
                node.highlightedSprite = (item.Attribute("highlightedSprite") == null) ? string.Empty : item.Attribute("highlightedSprite");
                node.pressedSprite = (item.Attribute("pressedSprite") == null) ? string.Empty : item.Attribute("pressedSprite");

                // 如果该表已经存在此按键，抛出错误（相同名称的节点）
                if (dic.ContainsKey(nodeName))
                {
                    DebugInfo.Instance.Log("SameKey in UI " + currentNodeName + " " + nodeName, DebugInfo.LogLevel.Error);
                    // The first entry for a duplicated node path is kept. Later entries with the
                    // same path are logged and skipped.
                    continue;
                }
                dic.Add(nodeName, node);
            }

            // Dictionary.Add throws if two pages share a name, so page names must be unique.
            // Calling Load a second time also reaches this throw.
            UILayoutImages.Add(currentNodeName, dic);
        }
    }

    public Dictionary<string, ImageNode> GetUIConfig(string name)
    {
        if(UILayoutImages.ContainsKey(name))
        {
            return UILayoutImages[name];
        }
        return null;
    }
}
