/*
 * Caches shared materials by type, and caches cannon materials per path, keyed by their two mask
 * colors. GetCannonMaterial searches the list for its path with the color-only == operator. On a
 * hit it returns the cached material; on a miss it writes the colors into the passed material and
 * caches it. Load fills the type table, while Unload, CleanCannonMaterials and OnTerminate empty
 * the caches.
 */
using UnityEngine;
using System.Collections.Generic;
using GalvaTra;
/// <summary>
/// Bundles two mask colors with the material they are written into.
/// </summary>
public struct CannonMaterial
{
    public Color Color1;
    public Color Color2;
    public Material Mat;
    public CannonMaterial(Color a, Color b, Material mat)
    {
        Color1 = a;
        Color2 = b;
        Mat = mat;
    }

    public override bool Equals(object other)
    {
        return false;
    }

    public override int GetHashCode()
    {
        return 0;
    }
    /// <summary>
    /// Black means no override, so that shader property is left unchanged.
    /// </summary>
    public void LoadMaterialValues()
    {
        if (Color1 != Color.black)
            Mat.SetColor("_MaskColor", Color1);
        if (Color2 != Color.black)
            Mat.SetColor("_MaskColor2", Color2);
    }
    /// <summary>
    /// Compares only the two colors, so entries with different Mat objects but the same colors
    /// count as equal.
    /// </summary>
    public static bool operator ==(CannonMaterial a, CannonMaterial b)
    {
        if (a.Color1 == b.Color1 && a.Color2 == b.Color2)
            return true;
        return false;
    }

    public static bool operator !=(CannonMaterial a, CannonMaterial b)
    {
        return !(a == b);
    }
}
public class MaterialManager : UnityAllSceneSingleton<MaterialManager>
{
    Dictionary<MaterialType, Material> _Materials = new Dictionary<MaterialType, Material>();

    Dictionary<string,List<CannonMaterial>> _AllCannnonMaterials = new Dictionary<string, List<CannonMaterial>>();

    public void Load()
    {
        UnityAllSceneSingleton<ResourceManager>.Instance.LoadAsset<Material>("Common/ImageFonts/ArtFont.mat", true);
        // Dictionary.Add throws on a duplicate key, so calling Load twice without Unload fails
        // here. The ArtFont material loaded above is not stored in this table.
        _Materials.Add(MaterialType.IceFrozen, UnityAllSceneSingleton<ResourceManager>.Instance.GetAsset<Material>("Common/Materials/Shared/frozen.mat", true));

    }
    public void Unload()
    {
        _Materials.Clear();
        _AllCannnonMaterials.Clear();
    }
    public void CleanCannonMaterials()
    {
        _AllCannnonMaterials.Clear();
    }
    public Material GetCannonMaterial(string path, CannonMaterial connonMat)
    {

        List<CannonMaterial> materialList = null;
        if (!_AllCannnonMaterials.ContainsKey(path))
        {
            materialList = new List<CannonMaterial>();
            _AllCannnonMaterials.Add(path, materialList);
        }
        else
        {
            materialList = _AllCannnonMaterials[path];
        }

        for (int i = 0; i < materialList.Count; ++i)
        {
            if (materialList[i] == connonMat)
            {
                return materialList[i].Mat;
            }
        }

        // 创建新的材质
        materialList.Add(connonMat);
        connonMat.LoadMaterialValues();
        // Names the material after its path and list index. For example, the third color pair
        // cached for a path gets index 2, giving the name path---2.
        connonMat.Mat.name = path + "---" + (materialList.Count-1);
        return connonMat.Mat;
    }

    public Material GetMaterialByMaterialType(MaterialType mt)
    {
        // An unregistered type returns null.
        if (!_Materials.ContainsKey(mt))
            return null;
        return _Materials[mt];
    }
    public override void OnTerminate()
    {
        _Materials.Clear();
        _AllCannnonMaterials.Clear();
    }

}
