/*
 * Handles mouse, key and dialog events for several tool and dialog states, and supplies the
 * raw-memory helpers those handlers and the surrounding native-style code rely on. Each state is a
 * block of unmanaged memory reached through a pointer. The handlers read and write fields at fixed
 * byte offsets: a drag or paint flag at 20 and the last image point at 24, while the shared
 * ToolState handlers keep key state at 4, 8 and 12. Dialog handlers move the main form from one
 * dialog to the next by setting DialogState to another lazily built singleton and handing over the
 * file, item and I/O manager. The rest reads structures by offset with 4-byte pointers and
 * implements a growable array of 24-byte, three-double elements whose first, last and
 * end-of-capacity pointers sit at 0, 4 and 8.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AppFrame;
using HKCV;
using TelriTix;
using HKUtils;
using cv;
using osg;
using std;

internal partial class Module1
{
  /// <summary>
  /// Compares the ints at offsets 0 and 4 of both sizes and returns true when either pair differs,
  /// so (640,480) against (640,481) gives true and (640,480) against (640,480) gives false.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AreSizesDifferent(IntSize* left, IntSize* right)
  {
    return !(*(int*) left == *(int*) right && *(int*) ((IntPtr) left + 4) == *(int*) ((IntPtr) right + 4));
  }

  /// <summary>
  /// The constant alpha float sits at byte offset 8 of the render parameter block; the blend flag
  /// is at 4 and the colours at 12 and 24.
  /// </summary>
  internal static unsafe float* GetRenderConstAlphaPtr(HKCIRndrParam* param) => (float*) ((IntPtr) param + 8);

  /// <summary>
  /// Returns the address of the blend flag byte at offset 4, so callers can read or set it in
  /// place.
  /// </summary>
  internal static unsafe bool* GetRenderBlendPtr(HKCIRndrParam* param) => (bool*) ((IntPtr) param + 4);

  /// <summary>
  /// Writes four consecutive bytes in red, green, blue, alpha order, from offset 12 up to alpha at
  /// 15.
  /// </summary>
  internal static unsafe void SetRenderBackColor(HKCIRndrParam* param, byte _r, byte _g, byte _b, byte _a)
  {
    *(byte*) ((IntPtr) param + 12) = _r;
    *(byte*) ((IntPtr) param + 13) = _g;
    *(byte*) ((IntPtr) param + 14) = _b;
    *(byte*) ((IntPtr) param + 15) = _a;
  }

  /// <summary>
  /// Same RGBA byte order as the back colour, but the block starts at offset 24.
  /// </summary>
  internal static unsafe void SetRenderRectColor(HKCIRndrParam* param, byte _r, byte _g, byte _b, byte _a)
  {
    *(byte*) ((IntPtr) param + 24) = _r;
    *(byte*) ((IntPtr) param + 25) = _g;
    *(byte*) ((IntPtr) param + 26) = _b;
    *(byte*) ((IntPtr) param + 27) = _a;
  }

  /// <summary>
  /// The media object holds a 4-byte pointer to its parameter block at offset 24. The int read
  /// there is turned back into a pointer, which only holds where pointers are 32 bits wide.
  /// </summary>
  internal static unsafe HKCMediaParam* GetMediaParam(HKCMedia* media) => (HKCMediaParam*) *(int*) ((IntPtr) media + 24);

  /// <summary>
  /// Stores the two doubles at offsets 0 and 8 and returns the same pointer, so the call can be
  /// chained; SetVector2dPair does the same for a DoubleVector.
  /// </summary>
  internal static unsafe DoubleSize* SetVector2dValues(DoubleSize* target, double v0, double v1)
  {
    *(double*) target = v0;
    *(double*) ((IntPtr) target + 8) = v1;
    return target;
  }

  internal static unsafe DoubleVector* SetVector2dPair(DoubleVector* target, double v0, double v1)
  {
    *(double*) target = v0;
    *(double*) ((IntPtr) target + 8) = v1;
    return target;
  }

  /// <summary>
  /// Computes in double precision and narrows the result to float; SinValue, CosSingle and CosValue
  /// follow the same pattern.
  /// </summary>
  internal static float SinSingle(float _X) => (float) Math.Sin((double) _X);

  internal static float SinValue(float _X) => (float) Math.Sin((double) _X);

  internal static float CosSingle(float _X) => (float) Math.Cos((double) _X);

  internal static float CosValue(float _X) => (float) Math.Cos((double) _X);

  /// <summary>
  /// Acts only on NEXT_STATE. The file picked in the camera dialog becomes the form's file, then
  /// the QRC singleton becomes the dialog state and its dialog is shown with the current item.
  /// </summary>
  internal static unsafe void CamStateOnDialog(HKCStateCam* state, object sender, HKCDialogArgs args)
  {
    Form1 form = sender as Form1;
    if (args.Property != HKEDlgArg.NEXT_STATE)
      return;
    form.File = form.DialogCam.File;
    form.DialogState = GetQrcStateSingleton();
    form.DialogQRC.Show();
    form.DialogQRC.AppItem = form.AppItem;
  }

  /// <summary>
  /// Either button starts a drag of the ROI: the flag at 20 is set and the picture pixel under the
  /// mouse kept at 24.
  /// </summary>
  internal static unsafe void CropStateMouseDown(HKCStateCrop* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
  {
    // The shared tool handler runs first for every button, so its bookkeeping happens even when no
    // drag starts.
    ToolStateMouseDown((HKCToolState*) state, sender, panel, e);
    if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
      return;
    // GetImagePoint writes the picture pixel straight into the state at offset 24. The drag flag
    // is set only when the mouse maps onto the picture, so a click outside the image leaves later
    // moves doing nothing.
    if (GetImagePoint(panel, e, ((FormEdit) sender).AppItem, (IntOffset*) ((IntPtr) state + 24)))
      *(int*) ((IntPtr) state + 20) = 1;
  }

  /// <summary>
  /// While dragging, the ROI moves (left button) or resizes (right button) by the pixels the mouse
  /// went since the last event.
  /// </summary>
  internal static unsafe void CropStateMouseMove(HKCStateCrop* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
  {
    FormEdit form = (FormEdit) sender;
    // The cropper is looked up by its label on every move. With no tool manager, or no tool of
    // that label that is an HKCCropper, the move is ignored.
    HKCCropper cropper = form.ToolManager != null ? form.ToolManager.Find(AppGlobal.g_CroprLabel) as HKCCropper : null;
    IntOffset point;
    // Three conditions must hold before anything moves: the drag flag at 20 is set, a cropper
    // exists, and the mouse maps onto the image.
    if (*(int*) ((IntPtr) state + 20) == 0 || cropper == null || !GetImagePoint(panel, e, form.AppItem, &point))
      return;
    IntOffset* last = (IntOffset*) ((IntPtr) state + 24);
    // The int at 16 is masked with the Left button bit. When that bit is set the ROI is moved;
    // when it is clear the ROI is resized.
    bool resize = (*(int*) ((IntPtr) state + 16) & (int) MouseButtons.Left) == 0;
    // Deltas come from the last stored point. With last (100,50) and the mouse now at (104,47) the
    // cropper gets (4,-3). Storing the new point afterward keeps each delta relative to the
    // previous event rather than to the press.
    cropper.Drag(form.AppItem, point.x - last->x, point.y - last->y, resize);
    *last = point;
  }

  internal static unsafe void CropStateMouseUp(HKCStateCrop* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
  {
    ToolStateMouseUp((HKCToolState*) state, sender, panel, e);
    // Releasing either button clears the drag flag and repaints the panel; other buttons leave the
    // flag unchanged.
    switch (e.Button)
    {
      case MouseButtons.Left:
      case MouseButtons.Right:
        *(int*) ((IntPtr) state + 20) = 0;
        panel.Invalidate();
        break;
    }
  }

  /// <summary>
  /// From the edit state, QRC_STATE reopens the QRC dialog with the current item, and INPUT_STATE
  /// returns to the input dialog with the I/O manager; any other property is ignored.
  /// </summary>
  internal static unsafe void EditStateOnDialog(HKCStateEdit* state, object sender, HKCDialogArgs args)
  {
    Form1 form = sender as Form1;
    switch (args.Property)
    {
      case HKEDlgArg.QRC_STATE:
        form.DialogState = GetQrcStateSingleton();
        form.DialogQRC.Show();
        form.DialogQRC.AppItem = form.AppItem;
        break;
      case HKEDlgArg.INPUT_STATE:
        form.DialogState = GetInputStateSingleton();
        form.DialogInput.Show();
        form.DialogInput.IOManager = form.IOManager;
        break;
    }
  }

  internal static unsafe void GcStateMouseDown(HKCStateGC* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
  {
    // Only the left button starts painting. The flag at 20 is set before TrackPainter runs, and
    // TrackPainter is called with true here, unlike the move handler, which passes false.
    ToolStateMouseDown((HKCToolState*) state, sender, panel, e);
    if (e.Button != MouseButtons.Left)
      return;
    *(int*) ((IntPtr) state + 20) = 1;
    TrackPainter((HKCToolState*) state, sender, panel, e, AppGlobal.g_GCLabel, true);
  }

  /// <summary>The GrabCut brush follows the mouse and paints while the flag at 20 is set.</summary>
  internal static unsafe void GcStateMouseMove(HKCStateGC* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
  {
    TrackPainter((HKCToolState*) state, sender, panel, e, AppGlobal.g_GCLabel, false);
  }

  internal static unsafe void GcStateMouseUp(HKCStateGC* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
  {
    ToolStateMouseUp((HKCToolState*) state, sender, panel, e);
    // The shared handler runs for every button, but only a left release clears the flag; no
    // repaint is requested here, unlike the paint state.
    if (e.Button != MouseButtons.Left)
      return;
    *(int*) ((IntPtr) state + 20) = 0;
  }

  /// <summary>
  /// The matrix is embedded in the GrabCut object at byte offset 24, so the returned pointer
  /// aliases that object's memory rather than a separate Mat.
  /// </summary>
  internal static unsafe Mat* GetGrabCutMat(HKCGrabCut* grabCut) => (Mat*) ((IntPtr) grabCut + 24);

  internal static unsafe void IdleStateMouseMove(HKCStateIdle* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
  {
    ToolStateMouseDown((HKCToolState*) state, sender, panel, e);
  }

  /// <summary>
  /// Key presses in the idle state go straight to the shared handler, which records the key and can
  /// open the F11 property grids.
  /// </summary>
  internal static unsafe void IdleStateKeyDown(HKCStateIdle* state, object sender, DalviRia.DalviRiaControl panel, KeyEventArgs e)
  {
    ToolStateKeyDown((HKCToolState*) state, sender, panel, e);
  }

  /// <summary>
  /// From the input state, CAMERA_STATE switches to the camera dialog. NEXT_STATE carries the file
  /// chosen in the input dialog on to the QRC dialog with the current item.
  /// </summary>
  internal static unsafe void InputStateOnDialog(HKCStateInput* state, object sender, HKCDialogArgs args)
  {
    Form1 form = sender as Form1;
    switch (args.Property)
    {
      case HKEDlgArg.CAMERA_STATE:
        form.DialogState = GetCamStateSingleton();
        form.DialogCam.Show();
        break;
      case HKEDlgArg.NEXT_STATE:
        form.File = form.DialogInput.File;
        form.DialogState = GetQrcStateSingleton();
        form.DialogQRC.Show();
        form.DialogQRC.AppItem = form.AppItem;
        break;
    }
  }

  /// <summary>
  /// Follows the GrabCut handler: a left press sets the flag at 20 and paints once, but uses the
  /// painter tool's label.
  /// </summary>
  internal static unsafe void PaintStateMouseDown(HKCStatePaint* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
  {
    ToolStateMouseDown((HKCToolState*) state, sender, panel, e);
    if (e.Button != MouseButtons.Left)
      return;
    *(int*) ((IntPtr) state + 20) = 1;
    TrackPainter((HKCToolState*) state, sender, panel, e, AppGlobal.g_PntrLabel, true);
  }

  /// <summary>The brush follows the mouse and paints while the flag at 20 is set.</summary>
  internal static unsafe void PaintStateMouseMove(HKCStatePaint* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
  {
    TrackPainter((HKCToolState*) state, sender, panel, e, AppGlobal.g_PntrLabel, false);
  }

  internal static unsafe void PaintStateMouseUp(HKCStatePaint* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
  {
    ToolStateMouseUp((HKCToolState*) state, sender, panel, e);
    if (e.Button != MouseButtons.Left)
      return;
    *(int*) ((IntPtr) state + 20) = 0;
    // Repaints after the stroke ends so the panel shows the finished painting.
    panel.Invalidate();
  }

  /// <summary>
  /// Acts only on NEXT_STATE. DialogState is switched to the edit singleton and the edit dialog is
  /// shown, then it receives the item, I/O manager and file collected by the earlier dialogs.
  /// </summary>
  internal static unsafe void QrcStateOnDialog(HKCStateQRC* state, object sender, HKCDialogArgs args)
  {
    Form1 form = sender as Form1;
    if (args.Property != HKEDlgArg.NEXT_STATE)
      return;
    form.DialogState = GetEditStateSingleton();
    form.DialogEdit.Show();
    form.DialogEdit.AppItem = form.AppItem;
    form.DialogEdit.IOManager = form.IOManager;
    form.DialogEdit.File = form.File;
  }

  internal static unsafe void ToolStateNoOpMouse(HKCToolState* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
  {
  }

  /// <summary>
  /// Records the key press: byte 4 becomes 1 as a key-down flag, the key code goes to 8 and the
  /// modifier bits to 12. ToolStateKeyUp clears only the flag, so the last code and modifiers stay
  /// readable after release.
  /// </summary>
  internal static unsafe void ToolStateKeyDown(HKCToolState* state, object sender, DalviRia.DalviRiaControl panel, KeyEventArgs e)
  {
    *(sbyte*) ((IntPtr) state + 4) = (sbyte) 1;
    *(int*) ((IntPtr) state + 8) = (int) e.KeyCode;
    *(int*) ((IntPtr) state + 12) = (int) e.Modifiers;
    FormEdit formEdit = (FormEdit) sender;
    // F11 with a loaded item opens two non-modal grids, one over the item's Prop and one over its
    // Param; each press creates new windows.
    if (e.KeyCode != Keys.F11 || formEdit.AppItem == null)
      return;
    FormGrid propertiesGrid = new FormGrid();
    Size propertiesSize = new Size();
    propertiesSize.Width = 0;
    propertiesSize.Height = 0;
    propertiesGrid.Initialize("Application Properties", formEdit.AppItem.Prop, propertiesSize, false);
    propertiesGrid.Show();
    FormGrid parametersGrid = new FormGrid();
    Size parametersSize = new Size();
    parametersSize.Width = 0;
    parametersSize.Height = 0;
    parametersGrid.Initialize("Application Parameters", formEdit.AppItem.Param, parametersSize, false);
    parametersGrid.Show();
  }

  /// <summary>
  /// Clears only the key-down flag at offset 4.
  /// </summary>
  internal static unsafe void ToolStateKeyUp(HKCToolState* state, object sender, DalviRia.DalviRiaControl panel, KeyEventArgs e)
  {
    *(sbyte*) ((IntPtr) state + 4) = (sbyte) 0;
  }

  /// <summary>
  /// Rounds each double coordinate to the nearest int with cvRound and writes x at 0 and y at 4, so
  /// (3.6, 7.2) becomes (4, 7).
  /// </summary>
  internal static unsafe IntOffset* ToIntPoint(DoublePoint* point, IntOffset* result)
  {
    double yValue = *(double*) ((IntPtr) point + 8);
    int y = cvRound(yValue);
    double xValue = *(double*) point;
    *(int*) result = cvRound(xValue);
    *(int*) ((IntPtr) result + 4) = y;
    return result;
  }

  internal static int RoundToInt(double v) => cvRound(v);

  /// <summary>
  /// Keeps x within [left, left+width-1] and y within [top, top+height-1], then replaces y with the
  /// height minus the clamped y. With rect (0,0,100,50) and point (120,10), x becomes 99 and y
  /// becomes 50-10 = 40.
  /// </summary>
  internal static unsafe DoublePoint* ClampPointToRect(DoublePoint* result, DoublePoint* point, IntRect* rect)
  {
    double x = *(double*) point;
    *(double*) result = x;
    double y = *(double*) ((IntPtr) point + 8);
    *(double*) ((IntPtr) result + 8) = y;
    int left = *(int*) rect;
    double leftValue = (double) left;
    if (x - leftValue < 0.0)
      *(double*) result = leftValue;
    int width = *(int*) ((IntPtr) rect + 8);
    // The upper test uses the x already raised to the left edge. Its limit is the last pixel, one
    // less than left + width.
    if (*(double*) result - leftValue >= (double) width)
      *(double*) result = (double) (left + width - 1);
    int top = *(int*) ((IntPtr) rect + 4);
    double topValue = (double) top;
    if (y - topValue < 0.0)
      *(double*) ((IntPtr) result + 8) = topValue;
    int height = *(int*) ((IntPtr) rect + 12);
    double heightValue = (double) height;
    if (*(double*) ((IntPtr) result + 8) - topValue >= heightValue)
      *(double*) ((IntPtr) result + 8) = (double) (top + height - 1);
    *(double*) ((IntPtr) result + 8) = heightValue - *(double*) ((IntPtr) result + 8);
    return result;
  }

  /// <summary>
  /// Copies the range's first int into the iterator; LoadSecondValue does the same with the int at
  /// offset 4.
  /// </summary>
  internal static unsafe IntIterator* LoadFirstValue(IntVector* range, IntIterator* result)
  {
    *(int*) result = *(int*) range;
    return result;
  }

  internal static unsafe IntIterator* LoadSecondValue(IntVector* range, IntIterator* result)
  {
    *(int*) result = *(int*) ((IntPtr) range + 4);
    return result;
  }

  /// <summary>
  /// An iterator here is a single 32-bit address, so equality compares just that int; IsIterEqual
  /// is the exact opposite.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsIterNotEqual(IntIteratorAlt* iter, IntIteratorAlt* _Right) => *(int*) iter != *(int*) _Right;

  /// <summary>
  /// Stores the element address as the iterator's 32-bit value; InitIterPointer does the same for
  /// the alternate iterator type.
  /// </summary>
  internal static unsafe IntIterator* SetIterPointer(IntIterator* iter, int* _Parg, _Container_base0* _Pvector)
  {
    *(int*) iter = (int) _Parg;
    return iter;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsIterEqual(IntIteratorAlt* iter, IntIteratorAlt* _Right) => *(int*) iter == *(int*) _Right;

  internal static unsafe IntIteratorAlt* InitIterPointer(IntIteratorAlt* iter, int* _Parg, _Container_base0* _Pvector)
  {
    *(int*) iter = (int) _Parg;
    return iter;
  }

  internal static unsafe void NoOpIterAssign(IntIteratorAlt* iter, IntIteratorAlt* other)
  {
  }

  /// <summary>
  /// Builds the shared projector on first use by allocating 280 bytes and constructing it in place.
  /// If InitProjector throws, the finally block frees the memory and the field stays null, so a
  /// later call tries again. If the allocation returns null, null is stored, which also leads to a
  /// retry.
  /// </summary>
  internal static unsafe HKCOGLProjector* GetProjectorSingleton()
  {
    if (Module1.Projector == null)
    {
      HKCOGLProjector* allocated = (HKCOGLProjector*) Module1.@new(280U);
      HKCOGLProjector* projector;
      bool constructed = false;
      try
      {
        projector = allocated != null ? Module1.InitProjector(allocated) : null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(allocated);
      }
      Module1.Projector = projector;
    }
    return Module1.Projector;
  }

  /// <summary>
  /// Uses the same lazy pattern for the 24-byte gray colour table, freeing the memory if
  /// construction throws.
  /// </summary>
  internal static unsafe HKCColorTable_GRAY* GetGrayColorTable()
  {
    if (Module1.GrayColorTable == null)
    {
      HKCColorTable_GRAY* allocated = (HKCColorTable_GRAY*) Module1.@new(24U);
      HKCColorTable_GRAY* colorTable;
      bool constructed = false;
      try
      {
        colorTable = allocated != null ? Module1.ConstructGrayColorTable(allocated) : null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(allocated);
      }
      Module1.GrayColorTable = colorTable;
    }
    return Module1.GrayColorTable;
  }

  /// <summary>
  /// Copies x at 0 and y at 8 and returns the target so assignments can be chained.
  /// </summary>
  [SpecialName]
  internal static unsafe DoublePoint* AssignPoint(DoublePoint* target, DoublePoint* pt)
  {
    *(double*) target = *(double*) pt;
    *(double*) ((IntPtr) target + 8) = *(double*) ((IntPtr) pt + 8);
    return target;
  }

  /// <summary>
  /// Indexes doubles by byte offset i*8 from the start, so i = 3 gives the address 24 bytes in; no
  /// bounds are checked.
  /// </summary>
  internal static unsafe double* GetDoubleAt(DoubleArray* array, int i) => (double*) ((IntPtr) array + i * 8);

  /// <summary>
  /// Zeroes the four channel bytes that GetRedByte, GetGreenByte, GetBlueByte and GetAlphaByte read
  /// at offsets 0 through 3.
  /// </summary>
  internal static unsafe ColorBytes* ResetColorBytes(ColorBytes* color)
  {
    *(sbyte*) color = (sbyte) 0;
    *(sbyte*) ((IntPtr) color + 1) = (sbyte) 0;
    *(sbyte*) ((IntPtr) color + 2) = (sbyte) 0;
    *(sbyte*) ((IntPtr) color + 3) = (sbyte) 0;
    return color;
  }

  internal static unsafe byte GetRedByte(ColorBytes* color) => *(byte*) color;

  internal static unsafe byte GetGreenByte(ColorBytes* color) => *(byte*) ((IntPtr) color + 1);

  internal static unsafe byte GetBlueByte(ColorBytes* color) => *(byte*) ((IntPtr) color + 2);

  /// <summary>
  /// Multiplies width and height by factor, so (320,240) scaled by 2 gives (640,480). In an
  /// unchecked context, products beyond the int range wrap.
  /// </summary>
  internal static unsafe IntSize* ScaleSize(IntSize* result, IntSize* size, int factor)
  {
    *(int*) result = *(int*) size * factor;
    *(int*) ((IntPtr) result + 4) = *(int*) ((IntPtr) size + 4) * factor;
    return result;
  }

  /// <summary>
  /// Adds the components pairwise. Each output is written only after both of its inputs are read,
  /// so result may be the same pointer as either input.
  /// </summary>
  internal static unsafe IntSize* AddSizes(IntSize* result, IntSize* left, IntSize* right)
  {
    *(int*) result = *(int*) left + *(int*) right;
    *(int*) ((IntPtr) result + 4) = *(int*) ((IntPtr) left + 4) + *(int*) ((IntPtr) right + 4);
    return result;
  }

  /// <summary>
  /// The buffer's first int is the 32-bit address of its colour array, and elements are 4 bytes
  /// apart, so _Pos 5 lies 20 bytes past that address.
  /// </summary>
  internal static unsafe ColorBytes* GetElementAt(ColorBytesVector* buffer, uint _Pos) => (ColorBytes*) ((int) (_Pos * 4U) + *(int*) buffer);

  internal static unsafe byte GetAlphaByte(ColorBytes* color) => *(byte*) ((IntPtr) color + 3);

  /// <summary>
  /// uiIndex 0 to 3 selects red, green, blue or alpha, in the layout ResetColorBytes clears.
  /// </summary>
  internal static unsafe byte* GetByteAt(ColorBytes* color, uint uiIndex) => (byte*) ((IntPtr) color + (int) uiIndex);

  /// <summary>
  /// Searches [_First, _Last) linearly for *_Val, which is read once before the loop. It returns
  /// the first match, or _Last when there is none; an empty range returns _First, which is already
  /// _Last.
  /// </summary>
  internal static unsafe int* FindValueInRange(int* _First, int* _Last, int* _Val)
  {
    if (_First != _Last)
    {
      int value = *_Val;
      while (*_First != value)
      {
        _First = (int*) ((IntPtr) _First + 4);
        if (_First == _Last)
          break;
      }
    }
    return _First;
  }

  /// <summary>
  /// Both assign helpers store the pointer as the iterator's 32-bit value; GetIterValue turns that
  /// int back into the address.
  /// </summary>
  internal static unsafe IntIterator* AssignIter(IntIterator* _Iter, int* _Right)
  {
    *(int*) _Iter = (int) _Right;
    return _Iter;
  }

  internal static unsafe IntIterator* AssignIterPtr(IntIterator* iter, int* _Right)
  {
    *(int*) iter = (int) _Right;
    return iter;
  }

  internal static unsafe int* GetIterValue(IntIterator* iter) => (int*) *(int*) iter;

  internal static byte ReturnZeroByte() => 0;

  /// <summary>
  /// Adds the size to the width at 8 and the height at 12 while the origin at 0 and 4 stays put, so
  /// (10,10,100,50) grown by (5,5) gives (10,10,105,55).
  /// </summary>
  internal static unsafe IntRect* GrowRect(IntRect* rect, IntSize* size)
  {
    *(int*) ((IntPtr) rect + 8) = *(int*) ((IntPtr) rect + 8) + *(int*) size;
    *(int*) ((IntPtr) rect + 12) = *(int*) ((IntPtr) rect + 12) + *(int*) ((IntPtr) size + 4);
    return rect;
  }

  /// <summary>
  /// Moves the origin back by the offset, x at 0 and y at 4, and leaves width and height unchanged.
  /// </summary>
  internal static unsafe IntRect* ShiftRectBack(IntRect* rect, IntOffset* offset)
  {
    *(int*) rect = *(int*) rect - *(int*) offset;
    *(int*) ((IntPtr) rect + 4) = *(int*) ((IntPtr) rect + 4) - *(int*) ((IntPtr) offset + 4);
    return rect;
  }

  internal static byte ToSaturatedByte(double v)
  {
    int rounded = cvRound(v);
    int result;
    // One unsigned compare accepts exactly 0 to 255, because a negative int turns into a huge
    // unsigned value. For example, 127.6 rounds to 128 and is kept, 300.2 gives 255, and -4.7
    // gives 0.
    if ((uint) rounded <= (uint) byte.MaxValue)
    {
      result = rounded;
    }
    else
    {
      int limit;
      if (rounded <= 0)
        limit = 0;
      else
        limit = (int) byte.MaxValue;
      result = limit;
    }
    return (byte) result;
  }

  /// <summary>
  /// A zero state is replaced with uint.MaxValue, so the stored 64-bit state is never zero; any
  /// other value is stored as given.
  /// </summary>
  internal static unsafe RandomGenerator* SeedRandom(RandomGenerator* rng, ulong state)
  {
    ulong seed;
    if (state != 0UL)
      seed = state;
    else
      seed = (ulong) uint.MaxValue;
    *(long*) rng = (long) seed;
    return rng;
  }

  /// <summary>
  /// Hands the runtime_error to gjo as its base exception type.
  /// </summary>
  internal static unsafe void DisposeRuntimeError(runtime_error* error) => gjo((exception*) error);

  /// <summary>
  /// Zeroes the three pointers first, so MoveAssignVector finds an empty target, frees nothing and
  /// simply takes over _Right's buffer.
  /// </summary>
  internal static unsafe Vector3Vector* MoveConstructVector(Vector3Vector* vector, Vector3Vector* _Right)
  {
    *(int*) vector = 0;
    *(int*) ((IntPtr) vector + 4) = 0;
    *(int*) ((IntPtr) vector + 8) = 0;
    MoveAssignVector(vector, _Right);
    return vector;
  }

  /// <summary>
  /// When a buffer exists, its iterators are orphaned and it is freed. All three pointers end at
  /// zero either way, so a second call only rezeroes them.
  /// </summary>
  internal static unsafe void FreeVectorBuffer(Vector3Vector* vector)
  {
    if (*(int*) vector != 0)
    {
      OrphanAll((_Container_base0*) vector);
      Module1.delete((void*) *(int*) vector);
    }
    *(int*) vector = 0;
    *(int*) ((IntPtr) vector + 4) = 0;
    *(int*) ((IntPtr) vector + 8) = 0;
  }

  /// <summary>
  /// Elements are 24 bytes, three doubles, apart from the first pointer, so _Pos 2 lies 48 bytes
  /// in.
  /// </summary>
  internal static unsafe Vector3* GetVectorElementAt(Vector3Vector* vector, uint _Pos) => (Vector3*) ((int) (_Pos * 24U) + *(int*) vector);

  /// <summary>
  /// Moving a vector into itself does nothing. Otherwise the target's own buffer is released,
  /// SwapAll runs on the container bases, the target copies _Right's three pointers, and _Right is
  /// left empty, so a single vector owns the buffer afterward.
  /// </summary>
  internal static unsafe void MoveAssignVector(Vector3Vector* vector, Vector3Vector* _Right)
  {
    if (vector == _Right)
      return;
    if (*(int*) vector != 0)
    {
      OrphanAll((_Container_base0*) vector);
      Module1.delete((void*) *(int*) vector);
    }
    *(int*) vector = 0;
    *(int*) ((IntPtr) vector + 4) = 0;
    *(int*) ((IntPtr) vector + 8) = 0;
    SwapAll((_Container_base0*) vector, (_Container_base0*) _Right);
    *(int*) vector = *(int*) _Right;
    *(int*) ((IntPtr) vector + 4) = *(int*) ((IntPtr) _Right + 4);
    *(int*) ((IntPtr) vector + 8) = *(int*) ((IntPtr) _Right + 8);
    *(int*) _Right = 0;
    *(int*) ((IntPtr) _Right + 4) = 0;
    *(int*) ((IntPtr) _Right + 8) = 0;
  }

  /// <summary>
  /// Releases the buffer the same way FreeVectorBuffer does, leaving an empty vector whose three
  /// pointers are zero.
  /// </summary>
  internal static unsafe void ClearVectorBuffer(Vector3Vector* vector)
  {
    if (*(int*) vector != 0)
    {
      OrphanAll((_Container_base0*) vector);
      Module1.delete((void*) *(int*) vector);
    }
    *(int*) vector = 0;
    *(int*) ((IntPtr) vector + 4) = 0;
    *(int*) ((IntPtr) vector + 8) = 0;
  }

  /// <summary>
  /// Starts an empty vector with its first, last and end pointers all zero.
  /// </summary>
  internal static unsafe ne* InitEmptyVector(ne* vector, Vector3Allocator* _Al)
  {
    *(int*) vector = 0;
    *(int*) ((IntPtr) vector + 4) = 0;
    *(int*) ((IntPtr) vector + 8) = 0;
    return vector;
  }

  internal static unsafe void NoOpDestroy(ne* vector)
  {
  }

  [SpecialName]
  internal static unsafe Vector3Allocator* IdentityAllocator(Vector3Allocator* allocator, Vector3Allocator* other) => allocator;

  /// <summary>
  /// Appends a copy of *_Val, taking care over values that live inside the vector's own storage.
  /// </summary>
  internal static unsafe void PushBackElement(Vector3Vector* vector, Vector3* _Val)
  {
    uint last = (uint) *(int*) ((IntPtr) vector + 4);
    // Checks whether _Val points into this vector's elements [first, last), comparing addresses as
    // unsigned 32-bit values.
    bool inside = (uint) _Val < last && (uint) *(int*) vector <= (uint) _Val;
    if (inside)
    {
      // The index is taken before ReserveVector, and the source is rebuilt from it afterward, so
      // the copy stays correct even if reserving moves the storage. _Val at first+48 gives index
      // 2.
      int index = ((int) _Val - *(int*) vector) / 24;
      // Extra room is requested only when last has reached the end of capacity.
      if ((int) last == *(int*) ((IntPtr) vector + 8))
        ReserveVector(vector, 1U);
      Vector3* source = (Vector3*) (index * 24 + *(int*) vector);
      Vector3* target = (Vector3*) *(int*) ((IntPtr) vector + 4);
      bool constructed = false;
      try
      {
        if (target != null)
        {
          *(double*) target = *(double*) source;
          *(double*) ((IntPtr) target + 8) = *(double*) ((IntPtr) source + 8);
          *(double*) ((IntPtr) target + 16) = *(double*) ((IntPtr) source + 16);
        }
        constructed = true;
      }
      finally
      {
        // If the copy throws, the slot is handed to delete in the finally block; last advances by
        // 24 only after a successful copy.
        if (!constructed)
          Module1.delete(target, target);
      }
      *(int*) ((IntPtr) vector + 4) += 24;
    }
    else
    {
      // A value from outside the buffer is read straight from _Val after any reserve.
      if ((int) last == *(int*) ((IntPtr) vector + 8))
        ReserveVector(vector, 1U);
      Vector3* target = (Vector3*) *(int*) ((IntPtr) vector + 4);
      bool constructed = false;
      try
      {
        if (target != null)
        {
          *(double*) target = *(double*) _Val;
          *(double*) ((IntPtr) target + 8) = *(double*) ((IntPtr) _Val + 8);
          *(double*) ((IntPtr) target + 16) = *(double*) ((IntPtr) _Val + 16);
        }
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(target, target);
      }
      *(int*) ((IntPtr) vector + 4) += 24;
    }
  }

  /// <summary>
  /// The begin and end iterators are the vector's first and last pointers, at offsets 0 and 4.
  /// </summary>
  internal static unsafe ElementIterator* GetVectorBeginIter(Vector3Vector* vector, ElementIterator* result)
  {
    *(int*) result = *(int*) vector;
    return result;
  }

  internal static unsafe ElementIterator* GetVectorEndIter(Vector3Vector* vector, ElementIterator* result)
  {
    *(int*) result = *(int*) ((IntPtr) vector + 4);
    return result;
  }

  internal static unsafe Vector3Allocator* GetAllocator(Vector3Vector* vector, Vector3Allocator* result) => result;

  internal static unsafe void NoOpRangeDelete(Vector3Vector* vector, Vector3* _First, Vector3* _Last)
  {
  }

  internal static unsafe void DeallocateElement(Vector3Allocator* allocator, Vector3* _Ptr, uint count) => Module1.delete(_Ptr);

  internal static unsafe Vector3* GetIteratorPointer(ElementIterator* iter) => (Vector3*) *(int*) iter;

  /// <summary>
  /// Advances by one 24-byte element; AdvanceRawPointer does the same for the raw iterator.
  /// </summary>
  internal static unsafe ElementIterator* AdvanceIterator(ElementIterator* iter)
  {
    *(int*) iter = *(int*) iter + 24;
    return iter;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsIteratorNotEqual(ElementRawIterator* iter, ElementRawIterator* _Right) => *(int*) iter != *(int*) _Right;

  /// <summary>
  /// Returns true for addresses in [first, last), compared as unsigned values; the end address
  /// itself counts as outside.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsPointerInRange(Vector3Vector* vector, Vector3* _Ptr)
  {
    return !((uint) _Ptr >= (uint) *(int*) ((IntPtr) vector + 4)) && !((uint) *(int*) vector > (uint) _Ptr);
  }

  internal static unsafe void NoOpRangeFill(Vector3Vector* vector, Vector3* first, Vector3* last)
  {
  }

  internal static unsafe ElementIterator* InitIterator(ElementIterator* iter, Vector3* _Parg, _Container_base0* _Pvector)
  {
    *(int*) iter = (int) _Parg;
    return iter;
  }

  internal static unsafe Vector3* GetRawPointer(ElementRawIterator* iter) => (Vector3*) *(int*) iter;

  internal static unsafe ElementRawIterator* AdvanceRawPointer(ElementRawIterator* iter)
  {
    *(int*) iter = *(int*) iter + 24;
    return iter;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsIteratorEqual(ElementRawIterator* iter, ElementRawIterator* _Right) => *(int*) iter == *(int*) _Right;

  /// <summary>
  /// Capacity and size are byte spans divided by the 24-byte element size, so first 1000 and last
  /// 1072 give a size of 3.
  /// </summary>
  internal static unsafe uint GetVectorCapacity(Vector3Vector* vector) => (uint) ((*(int*) ((IntPtr) vector + 8) - *(int*) vector) / 24);

  internal static unsafe uint GetVectorSize(Vector3Vector* vector) => (uint) ((*(int*) ((IntPtr) vector + 4) - *(int*) vector) / 24);

  /// <summary>
  /// 178956970 is the largest count whose byte size, at 24 bytes each, fits in 32 bits: 4294967295
  /// / 24 rounded down.
  /// </summary>
  internal static unsafe uint GetMaxVectorSize(Vector3Vector* vector) => 178956970U;

  /// <summary>
  /// Picks the new capacity when at least _Count elements are needed.
  /// </summary>
  internal static unsafe uint GetGrowthCapacity(Vector3Vector* vector, uint _Count)
  {
    uint capacity = (uint) ((*(int*) ((IntPtr) vector + 8) - *(int*) vector) / 24);
    uint half = capacity >> 1;
    // Growth adds half the current capacity, so 10 becomes 15. If that would pass the maximum, the
    // guess drops to 0 and the requested count is used instead.
    uint grown = 178956970U - half < capacity ? 0U : half + capacity;
    uint result = grown;
    // A larger request wins, so capacity 10 with _Count 20 returns 20; an empty vector grows to
    // exactly _Count.
    if (grown < _Count)
      result = _Count;
    return result;
  }

  internal static unsafe ElementRawIterator* InitRawIterator(ElementRawIterator* iter, Vector3* _Parg, _Container_base0* _Pvector)
  {
    *(int*) iter = (int) _Parg;
    return iter;
  }

  internal static unsafe void NoOpIteratorCopy(ElementRawIterator* iter, ElementRawIterator* other)
  {
  }

  /// <summary>
  /// Delegates to AllocateVector3Array with the element count, not a byte count.
  /// </summary>
  internal static unsafe Vector3* AllocateElements(Vector3Allocator* allocator, uint _Count) => Module1.AllocateVector3Array(_Count, 0);

  internal static unsafe uint GetMaxAllocatableCount(Vector3Allocator* allocator) => 178956970U;

  internal static unsafe Vector3Vector* PassThroughAddress(Vector3Vector* _Arg) => _Arg;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AlwaysFalse(Vector3Allocator* _Left, Vector3Allocator* _Right) => false;

  internal static unsafe Vector3* PassThroughPointer(Vector3* _Arg) => _Arg;

  internal static unsafe Vector3* PassThroughValue(Vector3* _Val) => _Val;

  /// <summary>
  /// Copies the three doubles into _Pdest when it is non-null. A throw during the copy hands the
  /// slot to delete from the finally block; ConstructElement follows the same steps.
  /// </summary>
  internal static unsafe void ConstructElementAt(Vector3Allocator* _Alval, Vector3* _Pdest, Vector3* _Src)
  {
    Vector3* buf = _Pdest;
    bool constructed = false;
    try
    {
      if (_Pdest != null)
      {
        *(double*) _Pdest = *(double*) _Src;
        *(double*) ((IntPtr) _Pdest + 8) = *(double*) ((IntPtr) _Src + 8);
        *(double*) ((IntPtr) _Pdest + 16) = *(double*) ((IntPtr) _Src + 16);
      }
      constructed = true;
    }
    finally
    {
      if (!constructed)
        Module1.delete(buf, _Pdest);
    }
  }

  internal static unsafe void DestroyRange(Vector3* _First, Vector3* _Last, Vector3Allocator* _Al)
  {
  }

  /// <summary>
  /// Copies [_First, _Last) forward one element at a time and returns the end of the written
  /// destination; an empty range returns _Dest unchanged.
  /// </summary>
  internal static unsafe Vector3* CopyRange(Vector3* _First, Vector3* _Last, Vector3* _Dest)
  {
    Vector3* dest = _Dest;
    Vector3* source = _First;
    if (_First != _Last)
    {
      // The distance from _Dest to _First is measured once, so dest + distance always addresses
      // the source element that matches dest, and the middle double is read from there.
      int distance = (int) ((byte*) _First - (byte*) _Dest);
      do
      {
        *(double*) dest = *(double*) source;
        *(double*) ((IntPtr) dest + 8) = *(double*) ((IntPtr) dest + distance + 8);
        *(double*) ((IntPtr) dest + 16) = *(double*) ((IntPtr) source + 16);
        dest = (Vector3*) ((IntPtr) dest + 24);
        source = (Vector3*) ((IntPtr) source + 24);
      }
      while (source != _Last);
    }
    return dest;
  }

  internal static unsafe Vector3* UninitCopyRangeAt(Vector3Vector* vector, Vector3* _First, Vector3* _Last, Vector3* _Ptr)
  {
    // The allocator passed to the copy lives at offset 12 of the vector, just after its three
    // pointers.
    return CopyVector3Tagged(_First, _Last, _Ptr, (Vector3Allocator*) ((IntPtr) vector + 12), 0, new _Nonscalar_ptr_iterator_tag());
  }

  internal static unsafe void ConstructElement(Vector3Allocator* allocator, Vector3* _Ptr, Vector3* _Val)
  {
    Vector3* buf = _Ptr;
    bool constructed = false;
    try
    {
      if (_Ptr != null)
      {
        *(double*) _Ptr = *(double*) _Val;
        *(double*) ((IntPtr) _Ptr + 8) = *(double*) ((IntPtr) _Val + 8);
        *(double*) ((IntPtr) _Ptr + 16) = *(double*) ((IntPtr) _Val + 16);
      }
      constructed = true;
    }
    finally
    {
      if (!constructed)
        Module1.delete(buf, _Ptr);
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AlwaysTrue(Vector3Allocator* left, Vector3Allocator* right) => true;

  internal static unsafe _Nonscalar_ptr_iterator_tag CreateIteratorTag(Vector3* first, Vector3* last) => new _Nonscalar_ptr_iterator_tag();

  internal static unsafe void DestroyRange(Vector3* _First, Vector3* _Last, Vector3Allocator* _Al, _Nonscalar_ptr_iterator_tag tag)
  {
  }

  /// <summary>
  /// The tagged overload has the same contract: it copies three doubles per element forward and
  /// returns one past the last element written.
  /// </summary>
  internal static unsafe Vector3* CopyRange(Vector3* _First, Vector3* _Last, Vector3* _Dest, _Nonscalar_ptr_iterator_tag tag)
  {
    if (_First != _Last)
    {
      do
      {
        *(double*) _Dest = *(double*) _First;
        *(double*) ((IntPtr) _Dest + 8) = *(double*) ((IntPtr) _First + 8);
        *(double*) ((IntPtr) _Dest + 16) = *(double*) ((IntPtr) _First + 16);
        _Dest = (Vector3*) ((IntPtr) _Dest + 24);
        _First = (Vector3*) ((IntPtr) _First + 24);
      }
      while (_First != _Last);
    }
    return _Dest;
  }

  /// <summary>
  /// Forwards to the tagged copy with the allocator it was given and a non-scalar pointer tag.
  /// </summary>
  internal static unsafe Vector3* UninitCopyRange(Vector3* _First, Vector3* _Last, Vector3* _Dest, Vector3Allocator* _Al)
  {
    return CopyVector3Tagged(_First, _Last, _Dest, _Al, 0, new _Nonscalar_ptr_iterator_tag());
  }

  /// <summary>
  /// Copies all three doubles and returns the target for chaining; CopyElement behaves the same
  /// way.
  /// </summary>
  [SpecialName]
  internal static unsafe Vector3* AssignElement(Vector3* target, Vector3* pt)
  {
    *(double*) target = *(double*) pt;
    *(double*) ((IntPtr) target + 8) = *(double*) ((IntPtr) pt + 8);
    *(double*) ((IntPtr) target + 16) = *(double*) ((IntPtr) pt + 16);
    return target;
  }

  internal static unsafe void NoOpDeallocate(Vector3Allocator* _Alval, Vector3* _Pdest)
  {
  }

  internal static unsafe Vector3* PassThroughElement(Vector3* _Arg) => _Arg;

  internal static unsafe Vector3* CopyElement(Vector3* target, Vector3* pt)
  {
    *(double*) target = *(double*) pt;
    *(double*) ((IntPtr) target + 8) = *(double*) ((IntPtr) pt + 8);
    *(double*) ((IntPtr) target + 16) = *(double*) ((IntPtr) pt + 16);
    return target;
  }

  internal static unsafe Vector3* GetNullElement(Vector3* element) => (Vector3*) null;

  internal static unsafe void NoOpFreeElement(Vector3Allocator* allocator, Vector3* _Ptr)
  {
  }

  internal static unsafe void NoOpDestroyElement(Vector3* _Ptr)
  {
  }

  /// <summary>
  /// Builds the crop state on first use. Its 32 bytes hold the drag flag at 20 and the last image
  /// point at 24 to 31, which the crop handlers use.
  /// </summary>
  internal static unsafe HKCStateCrop* GetCropStateSingleton()
  {
    if (Module1.CropState == null)
    {
      HKCStateCrop* allocated = (HKCStateCrop*) Module1.@new(32U);
      HKCStateCrop* cropState;
      bool constructed = false;
      try
      {
        cropState = allocated != null ? Module1.InitCropState(allocated) : null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(allocated);
      }
      Module1.CropState = cropState;
    }
    return Module1.CropState;
  }

  /// <summary>
  /// Paint and GrabCut states are 24 bytes, enough for the flag at 20. Each is built once in the
  /// same allocate, construct and free-on-throw pattern.
  /// </summary>
  internal static unsafe HKCStatePaint* GetPaintStateSingleton()
  {
    if (Module1.PaintState == null)
    {
      HKCStatePaint* allocated = (HKCStatePaint*) Module1.@new(24U);
      HKCStatePaint* paintState;
      bool constructed = false;
      try
      {
        paintState = allocated != null ? Module1.InitPaintState(allocated) : null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(allocated);
      }
      Module1.PaintState = paintState;
    }
    return Module1.PaintState;
  }

  internal static unsafe HKCStateGC* GetGcStateSingleton()
  {
    if (Module1.GcState == null)
    {
      HKCStateGC* allocated = (HKCStateGC*) Module1.@new(24U);
      HKCStateGC* gcState;
      bool constructed = false;
      try
      {
        gcState = allocated != null ? Module1.InitGcState(allocated) : null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(allocated);
      }
      Module1.GcState = gcState;
    }
    return Module1.GcState;
  }

  /// <summary>
  /// Performs the same in-place width and height growth as GrowRect.
  /// </summary>
  internal static unsafe IntRect* ResizeRectBy(IntRect* rect, IntSize* size)
  {
    *(int*) ((IntPtr) rect + 8) = *(int*) ((IntPtr) rect + 8) + *(int*) size;
    *(int*) ((IntPtr) rect + 12) = *(int*) ((IntPtr) rect + 12) + *(int*) ((IntPtr) size + 4);
    return rect;
  }

  /// <summary>
  /// Performs the same origin shift as ShiftRectBack.
  /// </summary>
  internal static unsafe IntRect* ShiftRectNegative(IntRect* rect, IntOffset* offset)
  {
    *(int*) rect = *(int*) rect - *(int*) offset;
    *(int*) ((IntPtr) rect + 4) = *(int*) ((IntPtr) rect + 4) - *(int*) ((IntPtr) offset + 4);
    return rect;
  }

  /// <summary>
  /// Stores only the message pointer as the exception's first 32-bit field, so the text must remain
  /// valid for as long as the exception uses it.
  /// </summary>
  internal static unsafe GCException* SetExceptionMessage(GCException* exception, sbyte* m)
  {
    *(int*) exception = (int) m;
    return exception;
  }
}
