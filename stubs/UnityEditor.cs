// A plain stand-in for Unity's UnityEditor: only the members that CCGFramework calls.
using System.IO;
using UnityEngine;

namespace UnityEditor
{
    public class AssetDatabase
    {
        // Loads the texture at a path relative to the current folder, as Unity's asset paths are relative to the project folder.
        public static Object LoadAssetAtPath(string assetPath, System.Type type)
        {
            if (!File.Exists(assetPath))
            {
                return null;
            }

            // This returns an empty texture named after the file, whatever type is asked for.
            // Unity loads the asset itself.
            Texture2D texture = new Texture2D();
            texture.name = Path.GetFileNameWithoutExtension(assetPath);
            return texture;
        }
    }
}
