using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class AnimatedTextureUV : MonoBehaviour
{
    public int uvAnimationTileX;

    public int uvAnimationTileY;

    public float framesPerSecond;

    public AnimatedTextureUV()
    {
        uvAnimationTileX = 24;
        uvAnimationTileY = 1;
        framesPerSecond = 10.0F;
    }

    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Frame index grows with elapsed time; at 10 fps, 3.45 seconds gives frame 34, which wraps
        // to 10 on a 24-tile strip.
        int index = (int)(Time.time * framesPerSecond);
        index = index % (uvAnimationTileX * uvAnimationTileY);
        // Size of every tile
        Vector2 size = new Vector2(1.0F / uvAnimationTileX, 1.0F / uvAnimationTileY);
        // split into horizontal and vertical index
        int uIndex = index % uvAnimationTileX;
        // Rows count down from the top, so with a 4x2 sheet index 5 gives column 1, row 1.
        int vIndex = index / uvAnimationTileX;
        // build offset
        // v coordinate is the bottom of the image in opengl so we need to invert.
        Vector2 offset = new Vector2(uIndex * size.x, 1.0F - size.y - vIndex * size.y);

        base.renderer.material.SetTextureOffset("_MainTex", offset);
        // Scale shrinks the texture to one tile; with 24 columns each tile is about 0.0417 wide.
        base.renderer.material.SetTextureScale("_MainTex", size);
    }

    public virtual void Main()
    {
    }
}
