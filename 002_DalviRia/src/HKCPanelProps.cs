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
        private double m_Far = 1000d;
        private double m_Near = -1000d;
        private double m_Fov = 45d;
        private double m_Zoom = 1d;
        private CAMERATYPE m_Type = CAMERATYPE.PERSPECTIVE;

        public event PanelPropEventHandler PropertyChanged;

        public override string ToString()
        {
            return "Camera Property";
        }

        private void OnPropertyChanged()
        {
            PanelPropEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PanelPropEventArgs(PanelPropValue.CAMERA));
            }
        }

        [Description("Enable the Camera")]
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_Enabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { if (m_Enabled != value) { m_Enabled = value; OnPropertyChanged(); } }
        }

        [Description("Far Plane")]
        public double Far { get { return m_Far; } set { if (m_Far != value) { m_Far = value; OnPropertyChanged(); } } }

        [Description("Near Plane")]
        public double Near { get { return m_Near; } set { if (m_Near != value) { m_Near = value; OnPropertyChanged(); } } }

        [Description("Field of View")]
        public double Fov { get { return m_Fov; } set { if (m_Fov != value) { m_Fov = value; OnPropertyChanged(); } } }

        [Description("Zoom")]
        public double Zoom { get { return m_Zoom; } set { if (m_Zoom != value) { m_Zoom = value; OnPropertyChanged(); } } }

        [Description("Camera Type")]
        public CAMERATYPE Type { get { return m_Type; } set { if (m_Type != value) { m_Type = value; OnPropertyChanged(); } } }
    }

    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCDisplayProp
    {
        private Color m_BackColor = Color.White;
        private Color m_GridAxis = Color.Black;
        private Color m_GridLine = Color.DimGray;
        private bool m_GridDraw;

        public event PanelPropEventHandler PropertyChanged;

        public override string ToString()
        {
            return "Display Property";
        }

        private void OnPropertyChanged()
        {
            PanelPropEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PanelPropEventArgs(PanelPropValue.DISPLAY));
            }
        }

        [Description("Background Color")]
        public Color Back_Color { get { return m_BackColor; } set { if (m_BackColor != value) { m_BackColor = value; OnPropertyChanged(); } } }

        [Description("Grid Axis Color")]
        public Color Grid_Axis { get { return m_GridAxis; } set { if (m_GridAxis != value) { m_GridAxis = value; OnPropertyChanged(); } } }

        [Description("Grid Line Color")]
        public Color Grid_Line { get { return m_GridLine; } set { if (m_GridLine != value) { m_GridLine = value; OnPropertyChanged(); } } }

        [Description("Draw the Grid")]
        public bool Grid_Draw
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_GridDraw; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { if (m_GridDraw != value) { m_GridDraw = value; OnPropertyChanged(); } }
        }
    }

    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCPixelFormat
    {
        public enum PIXELBITS
        {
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
