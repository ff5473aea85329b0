/*
 * Plain property bags the panel reads on each paint: camera, display and pixel format settings,
 * each shown as an expandable object through SimpleTypeConverter. They store values without
 * checking them; the panel itself treats a zero or negative Zoom as 1 and takes the orthographic
 * path when Fov is not positive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DalviRia
{
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCCameraProp
    {
        public enum CAMERATYPE
        {
            ORTHOGRAPHIC,
            PERSPECTIVE
        }

        private bool m_Enabled = true;
        /// <summary>
        /// Far and Near go straight to glOrtho, so the defaults keep depths -1000 to 1000; the
        /// perspective camera uses only |Far|, as depth past the picture plane, and ignores Near.
        /// </summary>
        private double m_Far = 1000d;
        private double m_Near = -1000d;
        /// <summary>
        /// Full vertical field of view in degrees; the panel halves it.
        /// </summary>
        private double m_Fov = 45d;
        /// <summary>
        /// Screen pixels per picture unit; Look_At and the mouse wheel change it.
        /// </summary>
        private double m_Zoom = 1d;
        private CAMERATYPE m_Type = CAMERATYPE.PERSPECTIVE;

        public override string ToString()
        {
            return "Camera Property";
        }

        [Description("Enable the Camera")]
        public bool Enabled
        {
            // U1 marshals the bool as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_Enabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_Enabled = value; }
        }

        [Description("Far Plane")]
        public double Far { get { return m_Far; } set { m_Far = value; } }

        [Description("Near Plane")]
        public double Near { get { return m_Near; } set { m_Near = value; } }

        [Description("Field of View")]
        public double Fov { get { return m_Fov; } set { m_Fov = value; } }

        [Description("Zoom")]
        public double Zoom { get { return m_Zoom; } set { m_Zoom = value; } }

        [Description("Camera Type")]
        public CAMERATYPE Type { get { return m_Type; } set { m_Type = value; } }
    }

    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCDisplayProp
    {
        private Color m_BackColor = Color.White;
        private Color m_GridAxis = Color.Black;
        /// <summary>
        /// The grid is off by default, so only the background shows until Grid_Draw is set.
        /// </summary>
        private Color m_GridLine = Color.DimGray;
        private bool m_GridDraw;

        public override string ToString()
        {
            return "Display Property";
        }

        [Description("Background Color")]
        public Color Back_Color { get { return m_BackColor; } set { m_BackColor = value; } }

        [Description("Grid Axis Color")]
        public Color Grid_Axis { get { return m_GridAxis; } set { m_GridAxis = value; } }

        [Description("Grid Line Color")]
        public Color Grid_Line { get { return m_GridLine; } set { m_GridLine = value; } }

        [Description("Draw the Grid")]
        public bool Grid_Draw
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_GridDraw; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_GridDraw = value; }
        }
    }

    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCPixelFormat
    {
        public enum PIXELBITS
        {
            /// <summary>
            /// Each value equals its bit count, so a cast to int gives the number of bits.
            /// </summary>
            BITS_NONE = 0,
            BITS_06 = 6,
            BITS_08 = 8
        }

        private PIXELBITS m_AlphaBits = PIXELBITS.BITS_08;
        private PIXELBITS m_AccumBits = PIXELBITS.BITS_NONE;
        private PIXELBITS m_StencilBits = PIXELBITS.BITS_NONE;

        public override string ToString()
        {
            return "Pixel Format";
        }

        [Description("Alpha Buffer Bits")]
        public PIXELBITS Alpha_Buffer_Bits { get { return m_AlphaBits; } set { m_AlphaBits = value; } }

        [Description("Accumulation Buffer Bits")]
        public PIXELBITS Accumu_Buffer_Bits { get { return m_AccumBits; } set { m_AccumBits = value; } }

        [Description("Stencil Buffer Bits")]
        public PIXELBITS Stencil_Buffer_Bits { get { return m_StencilBits; } set { m_StencilBits = value; } }
    }
}
