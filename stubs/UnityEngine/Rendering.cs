// Stand-in for the Unity engine (written from the game's calls): renderers, materials, shaders,
// textures and meshes as plain holders of their values; nothing is drawn (a texture read from the
// screen keeps only its size).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        bool instanced;

        public bool enabled { get; set; } = true;

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set
            {
                if (shared.Length == 0)
                {
                    shared = new Material[1];
                }
                shared[0] = value;
                instanced = false;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])shared.Clone(); }
            set
            {
                shared = (Material[])value.Clone();
                instanced = false;
            }
        }

        // 第一次读取时把共享材质复制成本渲染器自己的材质
        public Material[] materials
        {
            get
            {
                if (!instanced)
                {
                    for (int i = 0; i < shared.Length; i++)
                    {
                        shared[i] = shared[i] != null ? shared[i].Instance() : null;
                    }
                    instanced = true;
                }
                return (Material[])shared.Clone();
            }
        }

        public Material material
        {
            get
            {
                Material[] m = materials;
                return m.Length > 0 ? m[0] : null;
            }
            set
            {
                sharedMaterial = value;
                instanced = true;
            }
        }

        internal override Component Copy()
        {
            Renderer copy = (Renderer)base.Copy();
            copy.shared = (Material[])shared.Clone();
            return copy;
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; } = new Transform[0];
        public Mesh sharedMesh { get; set; }
    }

    public class Material : Object
    {
        Dictionary<string, object> properties = new Dictionary<string, object>();
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        /// <summary>
        /// The shader argument is ignored and not stored, whereas a Unity material keeps and uses
        /// the shader it is built with.
        /// </summary>
        public Material(Shader shader)
        {
        }

        // 颜色与向量共用同一个属性
        public Color color
        {
            get
            {
                object v;
                properties.TryGetValue("_Color", out v);
                if (v is Vector4)
                {
                    Vector4 c = (Vector4)v;
                    return new Color(c.x, c.y, c.z, c.w);
                }
                return v is Color ? (Color)v : default(Color);
            }
            set { properties["_Color"] = value; }
        }

        public Texture mainTexture
        {
            get
            {
                object v;
                properties.TryGetValue("_MainTex", out v);
                return v as Texture;
            }
            set { properties["_MainTex"] = value; }
        }

        public bool HasProperty(string propertyName)
        {
            // This gives true only for properties set through this class. In Unity the answer
            // depends on whether the material's shader declares the property, whether or not it
            // was ever set.
            return properties.ContainsKey(propertyName);
        }

        public void SetTexture(string propertyName, Texture texture)
        {
            properties[propertyName] = texture;
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            offsets[propertyName] = offset;
        }

        public void SetVector(string propertyName, Vector4 vector)
        {
            properties[propertyName] = vector;
        }

        internal Material Instance()
        {
            Material copy = (Material)MemberwiseClone();
            copy.properties = new Dictionary<string, object>(properties);
            copy.offsets = new Dictionary<string, Vector2>(offsets);
            copy.name = name + " (Instance)";
            return copy;
        }
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            // This stub always returns a new Shader carrying the given name. Unity returns null
            // when no shader of that name exists.
            return new Shader { name = name };
        }
    }

    public class Texture : Object
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // 没有帧缓冲：截屏读不到像素，也没有要上传的像素
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public void Apply()
        {
        }
    }

    public class Mesh : Object
    {
        internal CombineInstance[] combined = new CombineInstance[0];

        // 没有顶点数据：只记下合并了哪些网格
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            // mergeSubMeshes and useMatrices are ignored here, while Unity uses both. The array is
            // cloned, so later changes to the caller's array don't reach this mesh.
            combined = (CombineInstance[])combine.Clone();
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public Matrix4x4 transform { get; set; }
    }
}
