/*
 * Builds the normal text mesh, then groups its glyph quads into one Bounds per visual line and
 * exposes them as TextBounds. The bounds list is rebuilt every time the mesh is repopulated. When
 * a linked TextMask asks for initialisation, it is initialised right after the bounds are ready
 * and its flag is cleared.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BoundText : Text
{    
    public TextMask textMask;
    
    List<Bounds> _textBounds = new List<Bounds>();
    public List<Bounds> TextBounds => _textBounds;
    protected override void OnPopulateMesh(Mesh toFill)
    {
        base.OnPopulateMesh(toFill);
        CalcBounds(toFill);
    }
    private void CalcBounds(Mesh mesh)
    {
        _textBounds.Clear();
        if (mesh.vertices.Length > 0)
        {
            Bounds newBounds = new Bounds(mesh.vertices[0], Vector3.zero);
            for (int i = 0; i < mesh.vertices.Length; i++)
            {
                // Vertices come in groups of four per glyph quad, so only every fourth index
                // starts a quad.
                bool iIsAtFrontOfQuad = i % 4 == 0;
                Vector3 eachVert = mesh.vertices[i];
                if (iIsAtFrontOfQuad
                    && (eachVert.y == mesh.vertices[i + 1].y)
                    && (eachVert.y == mesh.vertices[i + 2].y)
                    && (eachVert.y == mesh.vertices[i + 3].y))
                {
                    // A quad whose four vertices share one y has no height, so it only widens the
                    // current bounds by its width. Setting size keeps the center fixed, so half of
                    // the width is added on each side.
                    newBounds.size += new Vector3(mesh.vertices[i + 2].x - eachVert.x, 0f);
                    i += 3;
                    continue;
                }
                // A quad starting left of the current right edge means the text wrapped. For
                // example, with max.x 200, a quad at x 10 gives 11 < 200, which closes the line.
                if (iIsAtFrontOfQuad
                    && (eachVert.x + 1 < newBounds.max.x))
                {
                    _textBounds.Add(newBounds);
                    newBounds = new Bounds(eachVert, Vector3.zero);
                    continue;
                }
                newBounds.Encapsulate(eachVert);
            }
            _textBounds.Add(newBounds);
        }

        // Clearing ReqInit makes initMask run once per request.
        if (textMask && textMask.ReqInit)
        {
            textMask.initMask();
            textMask.ReqInit = false;
        }
    }
}
