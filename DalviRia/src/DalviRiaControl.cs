/*
 * The panel's GL context lives from handle creation to handle destruction: OnHandleCreated finds
 * the X display through the WinForms X11 backend and builds a double-buffered RGBA context with a
 * depth buffer, and OnHandleDestroyed releases it. Every paint goes through Make_Current, so with
 * no context (no X11 backend, no display, no matching visual) the panel only raises Paint and does
 * no GL work. The camera centre is kept in the panel, not in the camera property, and changes
 * through Look_At and mouse drags. Setting the camera, display or Empty_Panel property repaints at
 * once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DalviRia
{
    /// <summary>
    /// The OpenGL panel: a UserControl owning a GLX context on its own X11 window. Paint makes the
    /// context current, clears to the display colour, sets the camera (picture units, centred on
    /// the camera's position, scaled by its zoom), raises Paint for the owner to draw, then swaps.
    /// The trackball moves the camera with its move trigger and zooms with the wheel.
    /// </summary>
    public class DalviRiaControl : UserControl
    {
        private HKCCameraProp mp_CamProp;
        private HKCDisplayProp mp_DispProp;
        private HKCPixelFormat mp_PixFmt;
        private HKCTrackballProp mp_TrkbProp;
        private bool m_EmptyPanel;
        private IntPtr m_Display;
        private IntPtr m_Context;
        /// <summary>
        /// Picture point shown at the centre of the panel; it starts at the origin.
        /// </summary>
        private double m_CenterX;
        private double m_CenterY;
        /// <summary>
        /// Mouse position at the last press or move, so a drag pans by the distance travelled since
        /// then.
        /// </summary>
        private Point m_LastMouse;

        public DalviRiaControl()
        {
            // Opaque together with the empty OnPaintBackground keeps WinForms from erasing the
            // window over the GL frame; Selectable lets the panel take focus for key triggers.
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable, true);
            // The GL context is double buffered and swapped in OnPaint, so WinForms' own buffering
            // is turned off.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
            DoubleBuffered = false;
            mp_CamProp = new HKCCameraProp();
            mp_DispProp = new HKCDisplayProp();
            mp_PixFmt = new HKCPixelFormat();
            mp_TrkbProp = new HKCTrackballProp();
        }

        [Category("DalviRia"), Description("Camera Property")]
        public HKCCameraProp Camera_Property { get { return mp_CamProp; } set { mp_CamProp = value; Invalidate(); } }

        [Category("DalviRia"), Description("Display Property")]
        public HKCDisplayProp Display_Property { get { return mp_DispProp; } set { mp_DispProp = value; Invalidate(); } }

        [Category("DalviRia"), Description("Pixel Format")]
        public HKCPixelFormat Pixel_Format { get { return mp_PixFmt; } set { mp_PixFmt = value; } }

        [Category("DalviRia"), Description("Trackball Property")]
        public HKCTrackballProp Trackball_Property { get { return mp_TrkbProp; } set { mp_TrkbProp = value; } }

        [Category("DalviRia"), Description("Skip drawing the scene")]
        public bool Empty_Panel { get { return m_EmptyPanel; } set { m_EmptyPanel = value; Invalidate(); } }

        /// <summary>Centres the camera on (x, y) and zooms so that a w by h area fills the panel.</summary>
        public void Look_At(double x, double y, double w, double h)
        {
            m_CenterX = x;
            m_CenterY = y;
            if (w > 0 && h > 0 && Width > 0 && Height > 0)
            {
                // The smaller ratio makes the whole area fit: an 800×600 panel and a 400×200 area
                // give min(2, 3) = 2. A zero or negative size leaves the zoom unchanged.
                mp_CamProp.Zoom = Math.Min(Width / w, Height / h);
            }
            Invalidate();
        }

        public bool Make_Current()
        {
            // No context means OnHandleCreated could not make one, or the handle has been
            // destroyed.
            if (m_Context == IntPtr.Zero)
            {
                return false;
            }
            return glXMakeCurrent(m_Display, Handle, m_Context);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The backend is looked up by name, so the control still loads where it does not
            // exist; there the panel simply gets no context.
            Type xplat = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms");
            if (xplat == null)
            {
                return;
            }
            // The static field may be public or not, so both are searched; a missing field gives
            // null and stops here.
            object display = xplat.GetField("DisplayHandle", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)?.GetValue(null);
            if (display == null)
            {
                return;
            }
            m_Display = (IntPtr)display;
            // Attribute and value pairs, ended by 0 as GLX requires.
            int[] attribs = { 4 /*GLX_RGBA*/, 5 /*GLX_DOUBLEBUFFER*/, 8, 8, 9, 8, 10, 8, 12 /*GLX_DEPTH_SIZE*/, 16, 0 };
            IntPtr visual = glXChooseVisual(m_Display, XDefaultScreen(m_Display), attribs);
            if (visual == IntPtr.Zero)
            {
                return;
            }
            // Direct rendering with no shared context; the visual info is only needed to create
            // the context and is freed right after.
            m_Context = glXCreateContext(m_Display, visual, IntPtr.Zero, true);
            XFree(visual);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The context is unbound and destroyed before base handling, while the window handle
            // is still valid; a recreated handle gets a fresh context from OnHandleCreated.
            if (m_Context != IntPtr.Zero)
            {
                glXMakeCurrent(m_Display, IntPtr.Zero, IntPtr.Zero);
                glXDestroyContext(m_Display, m_Context);
                m_Context = IntPtr.Zero;
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Left empty so no background is painted between GL frames.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Without a current context only the Paint event is raised, so owners still get their
            // call.
            if (!Make_Current())
            {
                base.OnPaint(e);
                return;
            }
            Color back = mp_DispProp.Back_Color;
            // Clamped to 1 so a zero-size panel still passes a positive viewport.
            glViewport(0, 0, Math.Max(Width, 1), Math.Max(Height, 1));
            glClearColor(back.R / 255f, back.G / 255f, back.B / 255f, 1f);
            glClear(0x4100 /*COLOR | DEPTH*/);
            // Order matters: clear, then camera, then grid, then the owner's drawing, since each
            // later step draws over the earlier ones.
            Setup_Camera();
            if (mp_DispProp.Grid_Draw)
            {
                Draw_Grid();
            }
            if (!m_EmptyPanel)
            {
                // Paint handlers draw with the context current and the camera matrices set;
                // Empty_Panel leaves only the background and grid.
                base.OnPaint(e);
            }
            glFlush();
            glXSwapBuffers(m_Display, Handle);
        }

        /// <summary>
        /// Picture units with y up: one unit is one pixel at zoom 1. A perspective camera stands
        /// where its field of view shows the same area of the z = 0 plane.
        /// </summary>
        private void Setup_Camera()
        {
            // A zero or negative zoom counts as 1. hw and hh are half the visible extent in
            // picture units: an 800×600 panel at zoom 2 shows 400×300, so hw = 200 and hh = 150.
            double zoom = mp_CamProp.Zoom > 0 ? mp_CamProp.Zoom : 1d;
            double hw = Math.Max(Width, 1) / (2d * zoom);
            double hh = Math.Max(Height, 1) / (2d * zoom);
            // Both matrices are reset first, so a disabled camera leaves identity and drawing
            // happens in GL's -1..1 clip units.
            glMatrixMode(0x1701 /*PROJECTION*/);
            glLoadIdentity();
            glMatrixMode(0x1700 /*MODELVIEW*/);
            glLoadIdentity();
            if (!mp_CamProp.Enabled)
            {
                return;
            }
            glMatrixMode(0x1701);
            if (mp_CamProp.Type == HKCCameraProp.CAMERATYPE.PERSPECTIVE && mp_CamProp.Fov > 0)
            {
                // Fov*π/360 is half the field of view in radians, and dist is how far back the eye
                // must stand for that half angle to span hh: Fov 90 and hh 150 give dist 150. The
                // near plane is a hundredth of dist, the far plane lies |Far| beyond z = 0, and
                // hw/hh equals the panel's width over height.
                double dist = hh / Math.Tan(mp_CamProp.Fov * Math.PI / 360d);
                gluPerspective(mp_CamProp.Fov, hw / hh, dist / 100d, dist + Math.Abs(mp_CamProp.Far));
                glMatrixMode(0x1700);
                // Places the eye at dist in front of the camera centre.
                glTranslated(-m_CenterX, -m_CenterY, -dist);
            }
            else
            {
                // Picture units centred on the camera point; with the default Near -1000 and Far
                // 1000, depths from -1000 to 1000 stay visible.
                glOrtho(m_CenterX - hw, m_CenterX + hw, m_CenterY - hh, m_CenterY + hh, mp_CamProp.Near, mp_CamProp.Far);
                glMatrixMode(0x1700);
            }
        }

        private void Draw_Grid()
        {
            Color line = mp_DispProp.Grid_Line;
            Color axis = mp_DispProp.Grid_Axis;
            glBegin(1 /*LINES*/);
            glColor3ub(line.R, line.G, line.B);
            // One line every 50 units from -1000 to 1000, 41 in each direction; the axes come last
            // so they are drawn over the grid lines at 0.
            for (int i = -1000; i <= 1000; i += 50)
            {
                glVertex2d(i, -1000); glVertex2d(i, 1000);
                glVertex2d(-1000, i); glVertex2d(1000, i);
            }
            glColor3ub(axis.R, axis.G, axis.B);
            glVertex2d(-1000, 0); glVertex2d(1000, 0);
            glVertex2d(0, -1000); glVertex2d(0, 1000);
            glEnd();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Viewport and camera both depend on the size, so a resize needs a full repaint.
            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // 1 marks a press and 0 a release.
            mp_TrkbProp.Keyboard_Trigger(e.KeyCode, 1);
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            mp_TrkbProp.Keyboard_Trigger(e.KeyCode, 0);
            base.OnKeyUp(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus lets the panel receive the key events its triggers need.
            Focus();
            // Resetting the drag origin on press keeps the first move from jumping.
            m_LastMouse = e.Location;
            mp_TrkbProp.Mouse_Trigger(e.Button, 1);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mp_TrkbProp.Mouse_Trigger(e.Button, 0);
            base.OnMouseUp(e);
        }

        /// <summary>A move trigger pans by the mouse's travel; Move_Res is the travel, in thousandths, per pixel.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (mp_TrkbProp.Enabled && mp_TrkbProp.Move_Trigger.Triggered)
            {
                double zoom = mp_CamProp.Zoom > 0 ? mp_CamProp.Zoom : 1d;
                double res = mp_TrkbProp.Move_Res / 1000d;
                // Travel is divided by zoom so the picture follows the mouse: with Move_Res 1000,
                // res is 1, and at zoom 2 a 10 pixel drag to the right moves the centre 5 units
                // left. Screen y grows downward while picture y grows upward, hence the plus.
                m_CenterX -= (e.X - m_LastMouse.X) * res / zoom;
                m_CenterY += (e.Y - m_LastMouse.Y) * res / zoom;
                Invalidate();
            }
            // Updated on every move, triggered or not, so a drag measures from the previous event.
            m_LastMouse = e.Location;
            base.OnMouseMove(e);
        }

        /// <summary>One wheel notch (Delta_Res) scales the zoom by Zoom_Res percent of a tenth.</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (mp_TrkbProp.Enabled && e.Delta != 0)
            {
                // A Delta_Res of zero or less falls back to 120 per notch. With Delta 240 and
                // Delta_Res 120, steps is 2; Zoom_Res 100 then multiplies the zoom by 1.1² = 1.21,
                // and a negative delta divides it by the same factor.
                double steps = e.Delta / (mp_TrkbProp.Delta_Res > 0 ? mp_TrkbProp.Delta_Res : 120d);
                mp_CamProp.Zoom *= Math.Pow(1d + mp_TrkbProp.Zoom_Res / 1000d, steps);
                Invalidate();
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Native X11, GLX, GL and GLU entry points, loaded from the shared libraries by their
        /// Linux names.
        /// </summary>
        [DllImport("libX11.so.6")] private static extern int XDefaultScreen(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XFree(IntPtr data);
        [DllImport("libGL.so.1")] private static extern IntPtr glXChooseVisual(IntPtr display, int screen, int[] attribs);
        [DllImport("libGL.so.1")] private static extern IntPtr glXCreateContext(IntPtr display, IntPtr visual, IntPtr share, bool direct);
        [DllImport("libGL.so.1")] private static extern void glXDestroyContext(IntPtr display, IntPtr context);
        [DllImport("libGL.so.1")] private static extern bool glXMakeCurrent(IntPtr display, IntPtr drawable, IntPtr context);
        [DllImport("libGL.so.1")] private static extern void glXSwapBuffers(IntPtr display, IntPtr drawable);
        [DllImport("libGL.so.1")] private static extern void glViewport(int x, int y, int w, int h);
        [DllImport("libGL.so.1")] private static extern void glClearColor(float r, float g, float b, float a);
        [DllImport("libGL.so.1")] private static extern void glClear(uint mask);
        [DllImport("libGL.so.1")] private static extern void glMatrixMode(uint mode);
        [DllImport("libGL.so.1")] private static extern void glLoadIdentity();
        [DllImport("libGL.so.1")] private static extern void glOrtho(double l, double r, double b, double t, double n, double f);
        [DllImport("libGL.so.1")] private static extern void glTranslated(double x, double y, double z);
        [DllImport("libGL.so.1")] private static extern void glBegin(uint mode);
        [DllImport("libGL.so.1")] private static extern void glEnd();
        [DllImport("libGL.so.1")] private static extern void glColor3ub(byte r, byte g, byte b);
        [DllImport("libGL.so.1")] private static extern void glVertex2d(double x, double y);
        [DllImport("libGL.so.1")] private static extern void glFlush();
        [DllImport("libGLU.so.1")] private static extern void gluPerspective(double fovy, double aspect, double n, double f);
    }
}
