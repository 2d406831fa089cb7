#region using statements

using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace TIEFormation
{
	/// <summary>
	///  Main entry point
	/// </summary>
    public class ScreenSaver : Game
    {
        #region Constants

        // constants
        private static readonly float  CameraDistance = 50000; // camear initial position

        // star properties
        private static readonly float  StarDistance = 60000; // distance of the star sphere
        private static readonly int    StarsCount = 5000; // number of stars

        #endregion

        #region Instance variables

        // graphics
        GraphicsDeviceManager graphics; // graphics manager
        GraphicsDevice device; // graphics device
        Matrix projectionMatrix; // projection matrix
        Matrix viewMatrix; // view matrix
        Effect effects; // effects
        
        // camera
        float cameraDistance = CameraDistance; // distance to (0, 0, 0)
        float cameraHeight = 2500; // height on the y axis (whell rotating)
        float cameraHeightIncrement; // used to incrementally change the height (when zooming)
        float cameraRotationAngle; // camera rotation angle
        Vector3 cameraPosition; // camera position
        Vector3 cameraLookAt; // vector where the camera is looking at

        // screen settings
        int width; // screen width (passed as parameter)
        int height; // screen height (passed as parameter)
        bool isPreview; // preview? (passed as parameter)

        // panel
        VertexPositionTexture[] texturePanelVertices; // panel vertices
        VertexDeclaration texturePanelVertexDeclaration; // panel vertex declaration
        Texture2D galaxyTexture; // galaxy texture
        Texture2D nebulaTexture; // nebula texture

        // stars
        VertexDeclaration starVertexDeclaration; // star vertex declaration
        VertexPositionColor[] stars; // star vertices

        // models
        Model deathStar; // death star
        Model tie; // TIE
        Model vaderTie; // Vader's TIE
        float deathStarRotation; // death star rotation

        // title
        SpriteFont titleFont; // title font
        SpriteBatch titleSpriteBatch; // title sprite batch
        Vector2 titlePosition; // title position (left upper edge)
        
        // exit the screensaver if one of these input values change
        int originalScrollWheelValue; // original scroll wheel value
        int originalMouseX; // original mouse x position
        int originalMouseY; // original mouse y position

        #endregion

        #region Interop

        [DllImport("user32.dll", SetLastError = true)]
        static extern Int32 SetWindowLong(IntPtr windowHandle, Int32 index, Int32 newValue);

        [DllImport("user32.dll", SetLastError = true)]
        static extern Int32 SetWindowPos(IntPtr windowHandle, IntPtr insertAfter, Int32 x, Int32 y, Int32 width, Int32 height, Int32 flags);

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool IsWindowVisible(IntPtr windowHandle);

        #endregion

		/// <summary>
		/// Create screemsaver engine
		/// <summary>
        public ScreenSaver() : this(false, 0, 0)
        {
        }

		/// <summary>
		/// Create screensaver engine
		/// </summary>
        public ScreenSaver(bool isPreview, int width, int height)
        {
            // remember initial settings
            this.width = width;
            this.height = height;
            this.isPreview = isPreview;

            // set content root directory
            Content.RootDirectory = "TIEFormationContent";

            // graphics object
            graphics = new GraphicsDeviceManager(this);
            // With vertical sync off, Update and Draw can run more often, which also speeds up the
            // frame-counted camera and station motion.
            graphics.SynchronizeWithVerticalRetrace = false; // don't wait for vertical retrace before rendering a frame => the more frames per second the better the quality

            // enter or exit fullscreen mode
            graphics.IsFullScreen = !this.isPreview;

            // The full screen back buffer is sized from the desktop mode in
            // PreparingDeviceSettings, so width and height are not used there.
            if (graphics.IsFullScreen)
                // in fullscreen mode: monitor current display mode and adapt video settings appropriately
                graphics.PreparingDeviceSettings += new EventHandler<PreparingDeviceSettingsEventArgs>(PreparingDeviceSettings);
            else if (!isPreview)
            {
                this.width = 1024;
                this.height = 768;
            }
        }

        // <summary>
        // Initialize XNA
        // </summary>
        protected override void Initialize()
        {
            // Setup default graphics device - anti aliasing enabled
            GraphicsDevice.RenderState.MultiSampleAntiAlias = true;
            
            // Create graphics device
            device = graphics.GraphicsDevice;

            // setup projection matrix
            projectionMatrix = Matrix.CreatePerspectiveFieldOfView(
                MathHelper.ToRadians(45.0f),
                (float)GraphicsDevice.Viewport.Width / GraphicsDevice.Viewport.Height,
                100, // near
                150000); // far

            // remember initial mouse state
            MouseState mouse = Mouse.GetState();

            // The baseline for the exit-on-movement check in HandleInput. It must be captured
            // before the first Update, or the first frame's comparison is meaningless.
            originalScrollWheelValue = mouse.ScrollWheelValue;
            originalMouseX = mouse.X;
            originalMouseY = mouse.Y;

            // initialize
            base.Initialize();
        }

        // <summary>
        // Load content (textures, effects, fonts, etc)
        // </summary>
        protected override void LoadContent()
        {
            // initialize random for stars
            Random random = new Random();

            // clear the window style of the preview window
            if (isPreview)
                SetWindowLong(Window.Handle, -16 /* GWL_STYLE */, 0);

            // resize screensaver if not in fullscreen mode
            if (!graphics.IsFullScreen)
            {
                // The back buffer matches the host window size passed in from the preview
                // rectangle.
                graphics.PreferredBackBufferWidth = width;
                graphics.PreferredBackBufferHeight = height;

                // Places the window at the parent's client origin, at the requested size, and
                // shows it.
                SetWindowPos(
                    Window.Handle,
                    IntPtr.Zero, /* HWND_TOP */
                    0, 0, width, height,
                    0x40 /* SWP_SHOWWINDOW */);
            }

            // load effects (XNA format)
            effects = Content.Load<Effect>("effects");

            // load title sprite
            titleSpriteBatch = new SpriteBatch(GraphicsDevice);

            // load title font
            titleFont = Content.Load<SpriteFont>("TitleFont");

            // title position
            titlePosition = new Vector2(GraphicsDevice.Viewport.Width / 20, GraphicsDevice.Viewport.Height / 20);

            // load nebula & galaxy textures
            galaxyTexture = Content.Load<Texture2D>("Galaxy");
            nebulaTexture = Content.Load<Texture2D>("Nebula");

            // create texture panel vertices (will use a texture)
            texturePanelVertices = createTexturePanelVertices();

            // create star vertices and color
            starVertexDeclaration = new VertexDeclaration(device, VertexPositionColor.VertexElements);
            
            // The stars are generated once with a single Random and stay fixed for the run.
            stars = new VertexPositionColor[StarsCount];
            for (int i=0; i<StarsCount; i++)
                stars[i] = new VertexPositionColor(createStarPosition(random), createStarColor(random));

            // load models
            deathStar = Content.Load<Model>("Deathstar\\deathstar");
            tie = Content.Load<Model>("TIE");
            vaderTie = Content.Load<Model>("VaderTIE");
        }

        // <summary>
        // Update graphics
        // </summary>
        protected override void Update(GameTime gameTime)
        {
            // exit when preview window is closed
            if (isPreview && !IsWindowVisible(Window.Handle))
                Exit();

            // check input (keyboard, mouse, etc.)
            HandleInput();

            // update camera settings
            UpdateCamera();

            // update death star rotation
            deathStarRotation += 0.0001f;

            // update base stuff
            base.Update(gameTime);
        }

        // <summary>
        // Update camera settings
        // </summary>
        private void UpdateCamera()
        {
            // decrement distance to center of galaxy
            float delta = (cameraDistance - 3000) / 50f;
            // The camera closes 1/50 of the remaining gap to 3000 on every Update call, an
            // exponential approach, e.g. 50000 -> 49060 -> 48138.8. The gap never reaches zero,
            // and the pace follows the Update rate, not elapsed time.
            cameraDistance -= delta;

            // increment camera rotation angle
            cameraRotationAngle += 0.0021f;

            // Once the approach has stalled, with the gap to 3000 at 0.5 or less, the camera
            // starts bobbing vertically. Before that, cameraHeightIncrement stays 0, so the height
            // is a constant 2525.
            if (delta <= 0.01f)
                // change camera height
                cameraHeightIncrement += 0.00095f;

            // position of the camera: a position on a cricle that moves around the (0,0,0) origin
            cameraPosition.X = (float)(cameraDistance * Math.Sin(cameraRotationAngle));
            // Y swings between -2475 and 2525 (2500 * cos + 25) once cameraHeightIncrement grows.
            cameraPosition.Y = (float)(cameraHeight * Math.Cos(cameraHeightIncrement) + 25);
            cameraPosition.Z = (float)(cameraDistance * Math.Cos(cameraRotationAngle));

            // camera's looking position: a position on a smaller circle
            cameraLookAt.X = (float)((cameraDistance/5.0) * Math.Sin(cameraRotationAngle / -10.0));
            cameraLookAt.Y = (float)((cameraHeight/100.0) * Math.Cos(cameraHeightIncrement));
            // The -500 shifts the target behind the formation along z.
            cameraLookAt.Z = (float)((cameraDistance/5.0) * Math.Cos(cameraRotationAngle / -10.0)) - 500;

            // view matrix
            viewMatrix = Matrix.CreateLookAt(
                cameraPosition,
                cameraLookAt,
                Vector3.Up);
        }

        // <summary>
        // Draw stuff
        // </summary>
        protected override void Draw(GameTime gameTime)
        {
            // clear background to black
            GraphicsDevice.Clear(Color.Black);
            // Culling is off so the two textured panels stay visible from either side as the
            // camera circles.
            device.RenderState.CullMode = CullMode.None;

            // draw galaxy & nebula
            drawGalaxy();
            drawNebula();

            // draw stars (untextured)
            drawStars();

            // draw death star - position and rotation are fixed
            drawModel(deathStar, Matrix.CreateScale(1000) *
                                 Matrix.CreateRotationY(deathStarRotation) *
                                 Matrix.CreateTranslation(-25000, -15000, -2000));

            // draw TIE using a translation & rotation transformation
            drawModel(tie, Matrix.CreateRotationY(MathHelper.Pi) * Matrix.CreateRotationZ(0.2f) * Matrix.CreateScale(40) *
                           Matrix.CreateTranslation(-1000, 0, -1000));

            // draw TIE using a translation & rotation transformation
            drawModel(tie, Matrix.CreateRotationY(MathHelper.Pi) * Matrix.CreateRotationZ(0.2f) * Matrix.CreateScale(40) *
                           Matrix.CreateTranslation(1000, 0, -1000));

            // draw vader's TIE
            drawModel(vaderTie, Matrix.CreateRotationZ(0.2f) * Matrix.CreateScale(40) *
                                Matrix.CreateTranslation(0, 0, 500));

            //  draw title when necessary
            int milliseconds;
            // TotalGameTime.Minutes is the minutes component (0 to 59), so the title window
            // repeats at minutes 0, 5, 10 ... of each hour, and also at minute 0 right after
            // start.
            TimeSpan gameTimeSpan = gameTime.TotalGameTime;

            // The title shows from second 10 to second 30 of a matching minute: 5 s fade-in, 10 s
            // full, 5 s fade-out. Seconds 0 to 9 and 30 to 59 draw nothing.
            if (gameTimeSpan.Minutes % 5 == 0)
            {
                // call every 5 minutes
                milliseconds = gameTimeSpan.Seconds * 1000 + gameTimeSpan.Milliseconds;
                // milliseconds counts from the start of the minute, so brightness rises linearly,
                // e.g. at 12.5 s: (12500 - 10000) / 5000 = 0.5.
                if (gameTimeSpan.Seconds >= 10 && gameTimeSpan.Seconds < 15) // <10..15> egin FadeIn
                    // FadeIn
                    drawTitle(titlePosition, (milliseconds - 10000) / 5000.0f);
                else if (gameTimeSpan.Seconds >= 15 && gameTimeSpan.Seconds < 25)
                    // True - no fade out/fade in
                    drawTitle(titlePosition, 1.0f);
                else if (gameTimeSpan.Seconds >= 25 && gameTimeSpan.Seconds < 30) // <25..30> begin FadeOut
                    // FadeOut (backwards)
                    drawTitle(titlePosition, 1.0f - ((milliseconds - 25000) / 5000.0f));
            }

            // draw base stuff
            base.Draw(gameTime);
        }

        // <summary>
        // Handles input (keyboard, mouse & gamepad).
        // </summary>
        private void HandleInput()
        {
            // check mouse - doesn't stop preview
            MouseState mouse = Mouse.GetState();

            // don't stop action in preview mode
            if (isPreview)
                return;

            // check keyboard
            GamePadState gamePad = GamePad.GetState(PlayerIndex.One);
            KeyboardState keyboard = Keyboard.GetState();

            // Space or gamepad A restarts the approach flight instead of exiting. The early return
            // keeps the any-key check below from treating Space as an exit key.
            if (gamePad.Buttons.A == ButtonState.Pressed || keyboard.IsKeyDown(Keys.Space))
            {
                // reset camera distance to the initial value
                cameraDistance = CameraDistance;

                // no more input handling
                return;
            }

            // check keyboard state for any pressed key
            if (keyboard.GetPressedKeys().Length > 0)
                // any key pressed will exit screensaver
                Exit();

            // check mouse input
            if (mouse.LeftButton == ButtonState.Pressed || 
                mouse.MiddleButton == ButtonState.Pressed || 
                mouse.RightButton == ButtonState.Pressed || 
                mouse.XButton1 == ButtonState.Pressed || 
                mouse.XButton2 == ButtonState.Pressed ||
                mouse.ScrollWheelValue != originalScrollWheelValue ||
                mouse.X != originalMouseX || mouse.Y != originalMouseY)
                    Exit();
        }

        // <summary>
        // This event occurs when graphics device settings are initialized or changed.
        // </summary>
        private void PreparingDeviceSettings(object sender, PreparingDeviceSettingsEventArgs e)
        {
            // get current presentation parameters and display mode
            PresentationParameters presentationParameters = e.GraphicsDeviceInformation.PresentationParameters;
            // The back buffer takes the current desktop resolution and format, so full screen mode
            // needs no display mode switch.
            DisplayMode displayMode = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode;
            
            // initialize back buffer with display mode
            presentationParameters.BackBufferFormat = displayMode.Format;
            presentationParameters.BackBufferWidth = displayMode.Width;
            presentationParameters.BackBufferHeight = displayMode.Height;
        }

        // <summary>
        // Create texture panel - textured quad as a simple 2-triaingle panel
        // </summary>
        private VertexPositionTexture[] createTexturePanelVertices()
        {
            // allocate vertices for two triangles (6)
            VertexPositionTexture [] vertices = new VertexPositionTexture[6];

            // #1 - first triangle
            vertices[0].Position = new Vector3(-10, 10, 0);
            vertices[0].TextureCoordinate.X = 0.0f;
            vertices[0].TextureCoordinate.Y = 0.0f;

            vertices[1].Position = new Vector3(10, -10, 0);
            vertices[1].TextureCoordinate.X = 1.0f;
            vertices[1].TextureCoordinate.Y = 1.0f;

            vertices[2].Position = new Vector3(-10, -10, 0);
            vertices[2].TextureCoordinate.X = 0.0f;
            vertices[2].TextureCoordinate.Y = 1.0f;

            // #2 - second triangle
            vertices[3].Position = new Vector3(10, -10, 0);
            vertices[3].TextureCoordinate.X = 1.0f;
            vertices[3].TextureCoordinate.Y = 1.0f;

            vertices[4].Position = new Vector3(-10, 10, 0);
            vertices[4].TextureCoordinate.X = 0.0f;
            vertices[4].TextureCoordinate.Y = 0.0f;

            vertices[5].Position = new Vector3(10, 10, 0);
            vertices[5].TextureCoordinate.X = 1.0f;
            vertices[5].TextureCoordinate.Y = 0.0f;
                
            // create vertex declaration
            texturePanelVertexDeclaration = new VertexDeclaration(device, VertexPositionTexture.VertexElements);

            return vertices;
        }

        // <summary>
        // Create a color for a star. 
        // </summary>
        private Color createStarColor(Random random)
        {
            // create random intensity 0.5...1.0
            float intensity = (float)(0.5 + random.NextDouble() * 0.5);
            float red; // red intensity
            float green; // green intensity
            float blue; // blue intensity
            float randomNumber = (float)random.NextDouble();

            if (randomNumber < 0.5) 
            {
                // 50% white colored stars
                red = 1.0f;
                green = 1.0f;
                blue = 1.0f;
            }
            else if (randomNumber < 0.7)
            {
                // 20% blueish white colored stars
                red = 0.5f + 0.5f * randomNumber;
                green = 0.5f + 0.5f * randomNumber;
                blue = 1.0f;
            }
            else if (randomNumber < 0.85)
            {
                // 15% red colored stars
                red = 1.0f;
                green = 0.5f + 0.5f * randomNumber;
                blue = 0.5f + 0.5f * randomNumber;
            }
            else
            {
                // 15% yellowish colored stars
                red = 1.0f;
                green = 1.0f;
                blue = 0.5f + 0.5f * randomNumber;
            }
            
            // create and return color
            return new Color(red * intensity, green * intensity, blue * intensity);
        }

        // <summary>
        // Create a star position. Positions lies in a spherical unit shape.
        // </summary>
        private Vector3 createStarPosition(Random random) {

            // get random spherical coordinates (0...1)
            double sphericalCoordinateTheta = random.NextDouble();
            double sphericalCoordinatePhi = random.NextDouble();

            // calculate the actual position (sphere / unit ball)
            double cosTheta = Math.Cos(sphericalCoordinateTheta * Math.PI * 2);
            double sinTheta = Math.Sin(sphericalCoordinateTheta * Math.PI * 2);
            double cosPhi = Math.Cos(sphericalCoordinatePhi * Math.PI * 2);
            double sinPhi = Math.Sin(sphericalCoordinatePhi * Math.PI * 2);

            // create and return star position
            return new Vector3((float)(cosTheta * cosPhi), (float)sinPhi, (float)(sinTheta * cosPhi));
        }

        // <summary>
        // Dim a color with a given brightness
        // </summary>
        private Color dimColor(Color color, float brightness)
        {
            return new Color
            {
                R = (byte)(color.R * brightness),
                G = (byte)(color.G * brightness),
                B = (byte)(color.B * brightness),
                A = (byte)(255 * brightness)
            };
        }

        // <summary>
        // Draws galaxy background (textured)
        // </summary>
        private void drawGalaxy()
        {
            effects.CurrentTechnique = effects.Techniques["Textured"];
            // Scale, then translate, then rotate. The panel (20 units wide, so 40000 after
            // scaling) is first pushed to z = -61000 and then swung about the world y axis, so the
            // rotation moves it around the origin.
            effects.Parameters["xWorld"].SetValue(Matrix.CreateScale(2000) * 
                                                  Matrix.CreateTranslation(500, 10000, -61000) * 
                                                  Matrix.CreateRotationY(-0.7f));
            effects.Parameters["xView"].SetValue(viewMatrix);
            effects.Parameters["xProjection"].SetValue(projectionMatrix);
            effects.Parameters["xTexture"].SetValue(galaxyTexture);
            effects.Begin();
            foreach (EffectPass pass in effects.CurrentTechnique.Passes)
            {
                pass.Begin();
                device.VertexDeclaration = texturePanelVertexDeclaration;
                // Two triangles from the six vertices of texturePanelVertices.
                device.DrawUserPrimitives(PrimitiveType.TriangleList, texturePanelVertices, 0, 2);
                pass.End();
            }
            effects.End();
        }

        // <summary>
        // Draws a model (with a world matrix transformation)
        // </summary>
        private void drawModel(Model model, Matrix worldMatrix)
        {
            Matrix [] absoluteBoneTransforms = new Matrix[model.Bones.Count];
            model.CopyAbsoluteBoneTransformsTo(absoluteBoneTransforms);

            foreach (ModelMesh mesh in model.Meshes)
            {
                foreach (Effect effect in mesh.Effects)
                {
                    // The cast requires every mesh to use BasicEffect. A model built with a custom
                    // effect would throw here.
                    BasicEffect basicEffect = (BasicEffect)effect;
                    
                    // The absolute bone transform places each mesh within the model, and the world
                    // matrix then places the whole model.
                    basicEffect.World = absoluteBoneTransforms[mesh.ParentBone.Index] * worldMatrix;
                    basicEffect.View = viewMatrix;
                    basicEffect.Projection = projectionMatrix;
                    basicEffect.EnableDefaultLighting();
                    basicEffect.PreferPerPixelLighting = true;

					 // Setup fog
					 basicEffect.FogEnabled = true;
					 // Fog starts at 10000 and fades to a dark blue by 500000, past the far plane.
					 // This only slightly tints distant parts such as the station.
					 basicEffect.FogColor = new Vector3(0.01f, 0.01f, 0.1f);
					 basicEffect.FogStart = 10000.0f;
					 basicEffect.FogEnd = 500000.0f;
                }
                mesh.Draw();
            }
        }

        // <summary>
        // Draws Nebula in the background
        // </summary>
        private void drawNebula()
        {

            effects.CurrentTechnique = effects.Techniques["Textured"];
            // The nebula mirrors the galaxy on the far side (z = +61000), 30000 wide, swung the
            // other way.
            effects.Parameters["xWorld"].SetValue(Matrix.CreateScale(1500) *
                                                  Matrix.CreateTranslation(-1500, -1500, 61000) * 
                                                  Matrix.CreateRotationY(0.5f));
            effects.Parameters["xView"].SetValue(viewMatrix);
            effects.Parameters["xProjection"].SetValue(projectionMatrix);
            effects.Parameters["xTexture"].SetValue(nebulaTexture);
            effects.Begin();
            foreach (EffectPass pass in effects.CurrentTechnique.Passes)
            {
                pass.Begin();
                device.VertexDeclaration = texturePanelVertexDeclaration;
                device.DrawUserPrimitives(PrimitiveType.TriangleList, texturePanelVertices, 0, 2);
                pass.End();
            }
            effects.End();
        }

        // <summary>
        // Draws stars (untextured) - actually it's spheres but we draw them as point list.
        // </summary>
        private void drawStars()
        {
            // same effect for all elements
            effects.CurrentTechnique = effects.Techniques["Colored"];
            effects.Parameters["xView"].SetValue(viewMatrix);
            effects.Parameters["xProjection"].SetValue(projectionMatrix);
            // The star vertices lie on a unit sphere, so this scale places them all 60000 from the
            // origin, behind the models and near the panels.
            effects.Parameters["xWorld"].SetValue(Matrix.CreateScale(StarDistance)); // scale by some "far away" value
            effects.Begin();
            foreach (EffectPass pass in effects.CurrentTechnique.Passes)
            {
                pass.Begin();
                device.VertexDeclaration = starVertexDeclaration;
                // Each vertex is one point primitive, so the primitive count equals StarsCount.
                GraphicsDevice.DrawUserPrimitives(PrimitiveType.PointList, stars, 0, StarsCount);
                pass.End();
            }
            effects.End();
        }

        // <summary>
        // Draws text with shadow with a given origin, position, size (scale) and brightness.
        // </summary>
        public void drawTextWithShadow(string text, Vector2 origin, Vector2 position, float scale, bool highlighted, float brightness)
        {
            // draw shadow
            Color dimmedShadowColor = dimColor(Color.MidnightBlue, brightness);
            titleSpriteBatch.DrawString(titleFont, text, position, dimmedShadowColor, 0, origin, scale, SpriteEffects.None, 0.5f);

            // draw text at suitable position
            Color dimmedTextColor;

            if (highlighted)
                // highlighted
                dimmedTextColor = dimColor(Color.LightGray, brightness);
            else
                // normal
                dimmedTextColor = dimColor(Color.SlateGray, brightness);

            position.X -= 1;
            position.Y -= 1;
            titleSpriteBatch.DrawString(titleFont, text, position, dimmedTextColor, 0, origin, scale, SpriteEffects.None, 0.5f);
        }

        // <summary>
        // Draw title text.
        // </summary>
        private void drawTitle(Vector2 titlePosition, float brightness)
        {
            // SaveState restores the device render state after End, so the 3D drawing in the next
            // frame is not left with sprite settings. Immediate mode keeps the shadow-then-text
            // draw order.
            titleSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);

            Vector2 position;
            Vector2 origin = new Vector2();

            // first line
            position.X = titlePosition.X;
            position.Y = titlePosition.Y + 10;
            drawTextWithShadow("TIE Formation", origin, position, 0.8f, true, brightness);

            // second line
            position.X = titlePosition.X;
            position.Y = titlePosition.Y + 31;
            drawTextWithShadow("screen saver", origin, position, 0.89f, true, brightness);

            // (c)
            position.X = titlePosition.X + 150;
            position.Y = titlePosition.Y + 7;
            drawTextWithShadow("Created by Alex Example 2009             *** Get it for free at http://www.download.com ***", origin, position, 0.48f, false, brightness);

            position.X = titlePosition.X + 150;
            position.Y = (titlePosition.Y + 7) + 15;
            drawTextWithShadow("TIE figher model by Sam Sample, Death Star model by Pat Placeholder & Chris Demo", origin, position, 0.48f, false, brightness);

            position.X = titlePosition.X + 150;
            position.Y = (titlePosition.Y + 7) + 30;
            drawTextWithShadow("Vader TIE model by Jordan Mock  -  for more information check http://www.scifi3d.com/", origin, position, 0.48f, false, brightness);

            position.X = titlePosition.X + 150;
            position.Y = (titlePosition.Y + 7) + 45;
            drawTextWithShadow("Galaxy & nebula images by NASA", origin, position, 0.48f, false, brightness);

            titleSpriteBatch.End();
        }
    }
}
