// Stand-in for XNA Framework 3.1's graphics, which no package registry serves: a device that
// keeps its settings and draws nothing. Only the members that TIE Formation calls.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Graphics
{
    #region Device

    /// <summary>
    ///  Graphics device: keeps its settings, draws nothing
    /// </summary>
    public class GraphicsDevice
    {
        // create for the given back buffer
        internal GraphicsDevice(PresentationParameters presentationParameters)
        {
            RenderState = new RenderState();
            Viewport = new Viewport { Width = presentationParameters.BackBufferWidth, Height = presentationParameters.BackBufferHeight };
        }

        public RenderState RenderState { get; private set; }
        public Viewport Viewport { get; private set; }
        public VertexDeclaration VertexDeclaration { private get; set; }

        public void Clear(Color color)
        {
        }

        public void DrawUserPrimitives<T>(PrimitiveType primitiveType, T[] vertexData, int vertexOffset, int primitiveCount)
        {
        }
    }

    /// <summary>
    ///  Render settings of a device
    /// </summary>
    public class RenderState
    {
        public bool MultiSampleAntiAlias { get; set; }
        public CullMode CullMode { get; set; }
    }

    /// <summary>
    ///  Area of the back buffer drawn to
    /// </summary>
    public struct Viewport
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    /// <summary>
    ///  Back buffer settings
    /// </summary>
    public class PresentationParameters
    {
        public SurfaceFormat BackBufferFormat { get; set; }
        public int BackBufferWidth { get; set; }
        public int BackBufferHeight { get; set; }
    }

    /// <summary>
    ///  Graphics adapter
    /// </summary>
    public class GraphicsAdapter
    {
        /// <summary>
        ///  The primary screen's adapter
        /// </summary>
        public static GraphicsAdapter DefaultAdapter
        {
            get { return new GraphicsAdapter(); }
        }

        /// <summary>
        ///  The primary screen's size
        /// </summary>
        public DisplayMode CurrentDisplayMode
        {
            get { return new DisplayMode { Format = SurfaceFormat.Color, Width = Screen.PrimaryScreen.Bounds.Width, Height = Screen.PrimaryScreen.Bounds.Height }; }
        }
    }

    /// <summary>
    ///  Display mode of a screen
    /// </summary>
    public class DisplayMode
    {
        public SurfaceFormat Format { get; internal set; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
    }

    public enum SurfaceFormat
    {
        Color
    }

    public enum CullMode
    {
        None
    }

    public enum PrimitiveType
    {
        PointList,
        TriangleList
    }

    /// <summary>
    ///  RGBA color, a byte each
    /// </summary>
    public struct Color
    {
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public byte A { get; set; }

        // create from bytes
        private Color(byte r, byte g, byte b) : this()
        {
            R = r;
            G = g;
            B = b;
            A = 255;
        }

        /// <summary>
        ///  Create from intensities 0...1
        /// </summary>
        public Color(float r, float g, float b) : this(ToByte(r), ToByte(g), ToByte(b))
        {
        }

        // intensity 0...1 as a byte
        private static byte ToByte(float intensity)
        {
            return (byte)Math.Round(Math.Min(Math.Max(intensity, 0), 1) * 255);
        }

        public static Color Black { get { return new Color(0, 0, 0); } }
        public static Color MidnightBlue { get { return new Color(25, 25, 112); } }
        public static Color LightGray { get { return new Color(211, 211, 211); } }
        public static Color SlateGray { get { return new Color(112, 128, 144); } }
    }

    #endregion

    #region Effects

    /// <summary>
    ///  Shader effect: the techniques and parameters that its file declares
    /// </summary>
    public class Effect
    {
        // create with no techniques or parameters
        internal Effect() : this("")
        {
        }

        // create from the effect file's source
        internal Effect(string source)
        {
            // techniques, with a pass for each pass declared in them
            Techniques = new EffectCollection<EffectTechnique>();
            foreach (Match technique in Regex.Matches(source, @"\btechnique\s+(\w+)\s*\{((?:[^{}]|\{[^{}]*\})*)\}"))
                Techniques.Add(technique.Groups[1].Value, new EffectTechnique(Regex.Matches(technique.Groups[2].Value, @"\bpass\b").Count));

            // parameters: the declarations outside of all braces
            string outside = source;
            while (outside != (outside = Regex.Replace(outside, @"\{[^{}]*\}", ";")))
                ;
            Parameters = new EffectCollection<EffectParameter>();
            foreach (Match parameter in Regex.Matches(outside, @"^\s*(?!technique\b|struct\b)\w+\s+(\w+)\s*[;=]", RegexOptions.Multiline))
                Parameters.Add(parameter.Groups[1].Value, new EffectParameter());
        }

        public EffectTechnique CurrentTechnique { get; set; }
        public EffectCollection<EffectTechnique> Techniques { get; private set; }
        public EffectCollection<EffectParameter> Parameters { get; private set; }

        public void Begin()
        {
        }

        public void End()
        {
        }
    }

    /// <summary>
    ///  Techniques or parameters of an effect by name; a name the effect lacks gives null
    /// </summary>
    public class EffectCollection<T> where T : class
    {
        // items by name
        private readonly Dictionary<string, T> items = new Dictionary<string, T>();

        public T this[string name]
        {
            get { T item; return items.TryGetValue(name, out item) ? item : null; }
        }

        // add an item
        internal void Add(string name, T item)
        {
            items[name] = item;
        }
    }

    /// <summary>
    ///  Technique of an effect
    /// </summary>
    public class EffectTechnique
    {
        // create with the given number of passes
        internal EffectTechnique(int passCount)
        {
            Passes = Enumerable.Range(0, passCount).Select(index => new EffectPass()).ToList();
        }

        public List<EffectPass> Passes { get; private set; }
    }

    /// <summary>
    ///  Pass of a technique
    /// </summary>
    public class EffectPass
    {
        public void Begin()
        {
        }

        public void End()
        {
        }
    }

    /// <summary>
    ///  Parameter of an effect: keeps the value set
    /// </summary>
    public class EffectParameter
    {
        // the value
        private object value;

        public void SetValue(Matrix value)
        {
            this.value = value;
        }

        public void SetValue(Texture2D value)
        {
            this.value = value;
        }
    }

    /// <summary>
    ///  Built-in lit effect of a model's mesh
    /// </summary>
    public class BasicEffect : Effect
    {
        public Matrix World { get; set; }
        public Matrix View { get; set; }
        public Matrix Projection { get; set; }
        public bool PreferPerPixelLighting { get; set; }
        public bool FogEnabled { get; set; }
        public Vector3 FogColor { get; set; }
        public float FogStart { get; set; }
        public float FogEnd { get; set; }

        public void EnableDefaultLighting()
        {
        }
    }

    #endregion

    #region Content types

    /// <summary>
    ///  3D model: one bone and one mesh with a basic effect
    /// </summary>
    public class Model
    {
        // create the bone and the mesh
        internal Model()
        {
            Bones = new List<ModelBone> { new ModelBone() };
            Meshes = new List<ModelMesh> { new ModelMesh(Bones[0]) };
        }

        public List<ModelBone> Bones { get; private set; }
        public List<ModelMesh> Meshes { get; private set; }

        /// <summary>
        ///  Copy each bone's transform relative to the model (identity: the bone has no parent)
        /// </summary>
        public void CopyAbsoluteBoneTransformsTo(Matrix[] destinationBoneTransforms)
        {
            for (int i = 0; i < Bones.Count; i++)
                destinationBoneTransforms[i] = new Matrix(System.Numerics.Matrix4x4.Identity);
        }
    }

    /// <summary>
    ///  Bone of a model
    /// </summary>
    public class ModelBone
    {
        public int Index { get; internal set; }
    }

    /// <summary>
    ///  Mesh of a model
    /// </summary>
    public class ModelMesh
    {
        // create on the given bone
        internal ModelMesh(ModelBone parentBone)
        {
            ParentBone = parentBone;
            Effects = new List<Effect> { new BasicEffect() };
        }

        public List<Effect> Effects { get; private set; }
        public ModelBone ParentBone { get; private set; }

        public void Draw()
        {
        }
    }

    /// <summary>
    ///  Image
    /// </summary>
    public class Texture2D
    {
        internal Texture2D()
        {
        }
    }

    /// <summary>
    ///  Font
    /// </summary>
    public class SpriteFont
    {
        internal SpriteFont()
        {
        }
    }

    /// <summary>
    ///  Draws text in screen coordinates
    /// </summary>
    public class SpriteBatch
    {
        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
        }

        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode)
        {
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
        }

        public void End()
        {
        }
    }

    public enum SpriteBlendMode
    {
        AlphaBlend
    }

    public enum SpriteSortMode
    {
        Immediate
    }

    public enum SaveStateMode
    {
        SaveState
    }

    public enum SpriteEffects
    {
        None
    }

    #endregion

    #region Vertices

    /// <summary>
    ///  Vertex format of a device
    /// </summary>
    public class VertexDeclaration
    {
        public VertexDeclaration(GraphicsDevice graphicsDevice, VertexElement[] elements)
        {
        }
    }

    /// <summary>
    ///  Element of a vertex format
    /// </summary>
    public struct VertexElement
    {
    }

    /// <summary>
    ///  Vertex with a position and a texture coordinate
    /// </summary>
    public struct VertexPositionTexture
    {
        public Vector3 Position;
        public Vector2 TextureCoordinate;

        public static readonly VertexElement[] VertexElements = new VertexElement[2];
    }

    /// <summary>
    ///  Vertex with a position and a color
    /// </summary>
    public struct VertexPositionColor
    {
        public Vector3 Position;
        public Color Color;

        public VertexPositionColor(Vector3 position, Color color)
        {
            Position = position;
            Color = color;
        }

        public static readonly VertexElement[] VertexElements = new VertexElement[2];
    }

    #endregion
}
