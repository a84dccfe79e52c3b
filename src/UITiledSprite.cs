/*
 * Sliced sprite subclass whose type property always reports Tiled.
 */
using UnityEngine;
using System.Reflection;

[ExecuteInEditMode]
[Obfuscation(Exclude = true)]
public class UITiledSprite : UISlicedSprite
{
    public override Type type { get { return Type.Tiled; } }
}
