/*
 * Toggles a shared gray material on UI Images; the material loads once, and IsGray compares
 * references, so only SetGray marks an image gray.
 */
using UnityEngine;
using UnityEngine.UI;


public static class ImageExtension
{
    static Material mGrayMaterial = Resources.Load<Material>("Materials/UISpriteGray");

    public static void SetGray(this Image image, bool setGray)
    {
        if (setGray)
        {
            image.material = mGrayMaterial;
        }
        else
        {
            // Null returns the Image to Unity's default UI material.
            image.material = null;
        }
    }

    public static bool IsGray(this Image image)
    {
        return image.material == mGrayMaterial;
    }

}
