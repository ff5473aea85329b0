/*
 * Gives plain-function access to raw native memory by byte offset: four-byte ColorBytes elements
 * and the vectors that hold them, pointer-sized iterators over pattern and module vectors, a
 * projector that loads OpenGL state into its own buffers for gluProject and gluUnProject, and
 * fixed-layout parameter blocks for filters, textures, video, image IO and playback. Vectors keep
 * first, last and end pointers at +0, +4 and +8 with four-byte slots. Iterators are a single
 * stored address that moves four bytes at a time. The offsets an Init function writes and the
 * offsets its matching getters read must agree. Many functions return their first argument so
 * calls can be chained, and several have empty bodies.
 */
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Writes one ColorBytes into the slot at _Pdest by copying its four bytes in order from _Src.
	/// A null _Pdest counts as done and nothing is written. _Alval is not read. Six other functions
	/// below (AssignElementChecked, AssignElementAt, AssignValueChecked, AssignValueGuarded,
	/// CopyElementGuarded, StoreElementGuarded) do the same null check and byte copy.
	/// </summary>
	internal unsafe static void CopyElementChecked(std.ColorBytesAllocator* _Alval, osg.ColorBytes* _Pdest, osg.ColorBytes* _Src)
	{
		osg.ColorBytes* ptr = _Pdest;
		bool flag = false;
		// Both branches set flag, so the finally block deletes ptr only when the byte copy throws
		// before flag is set. On a normal return nothing is freed.
		try
		{
			if (_Pdest == null)
			{
				flag = true;
			}
			else
			{
				*(sbyte*)_Pdest = *(sbyte*)_Src;
				*(sbyte*)((byte*)_Pdest + 1) = *(sbyte*)((byte*)_Src + 1);
				*(sbyte*)((byte*)_Pdest + 2) = *(sbyte*)((byte*)_Src + 2);
				*(sbyte*)((byte*)_Pdest + 3) = *(sbyte*)((byte*)_Src + 3);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Pdest);
			}
		}
	}

	/// <summary>
	/// Same null check and four-byte copy as CopyElementChecked. The target is held both untyped
	/// and typed so that the finally block can pass both to the two-argument delete.
	/// </summary>
	internal unsafe static void AssignElementChecked(std.ColorBytesAllocator* _Alval, osg.ColorBytes* _Pdest, osg.ColorBytes* _Src)
	{
		void* ptr = _Pdest;
		osg.ColorBytes* ptr2 = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest == null)
			{
				flag = true;
			}
			else
			{
				*(sbyte*)_Pdest = *(sbyte*)_Src;
				*(sbyte*)((byte*)_Pdest + 1) = *(sbyte*)((byte*)_Src + 1);
				*(sbyte*)((byte*)_Pdest + 2) = *(sbyte*)((byte*)_Src + 2);
				*(sbyte*)((byte*)_Pdest + 3) = *(sbyte*)((byte*)_Src + 3);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
	}

	/// <summary>
	/// Treats the bytes at +12 of the vector as its allocator. It copies [_First, _Last) to _Ptr
	/// through CopyColorBytesTagged and returns what that call returns.
	/// </summary>
	internal unsafe static osg.ColorBytes* CopyRangeWithAllocator(std.ColorBytesVector* a, osg.ColorBytes* _First, osg.ColorBytes* _Last, osg.ColorBytes* _Ptr)
	{
		return CopyColorBytesTagged(_First, _Last, _Ptr, (std.ColorBytesAllocator*)((byte*)a + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Stores *_Val into the slot at _Ptr with the guarded four-byte copy. A null _Ptr writes
	/// nothing and frees nothing.
	/// </summary>
	internal unsafe static void AssignElementAt(std.ColorBytesAllocator* a, osg.ColorBytes* _Ptr, osg.ColorBytes* _Val)
	{
		void* ptr = _Ptr;
		osg.ColorBytes* ptr2 = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(sbyte*)_Ptr = *(sbyte*)_Val;
				*(sbyte*)((byte*)_Ptr + 1) = *(sbyte*)((byte*)_Val + 1);
				*(sbyte*)((byte*)_Ptr + 2) = *(sbyte*)((byte*)_Val + 2);
				*(sbyte*)((byte*)_Ptr + 3) = *(sbyte*)((byte*)_Val + 3);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
	}

	/// <summary>
	/// Hands back the pointer it was given. PassThroughPointer, ForwardPointer and ReturnSameValue
	/// below do the same.
	/// </summary>
	internal unsafe static osg.ColorBytes* ReturnPointer(osg.ColorBytes* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Guarded four-byte copy of *_Val into *_Ptr. The allocator argument a is not read.
	/// </summary>
	internal unsafe static void AssignValueChecked(std.ColorBytesAllocator* a, osg.ColorBytes* _Ptr, osg.ColorBytes* _Val)
	{
		osg.ColorBytes* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(sbyte*)_Ptr = *(sbyte*)_Val;
				*(sbyte*)((byte*)_Ptr + 1) = *(sbyte*)((byte*)_Val + 1);
				*(sbyte*)((byte*)_Ptr + 2) = *(sbyte*)((byte*)_Val + 2);
				*(sbyte*)((byte*)_Ptr + 3) = *(sbyte*)((byte*)_Val + 3);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static osg.ColorBytes* PassThroughPointer(osg.ColorBytes* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same as CopyRangeWithAllocator, except that the allocator is passed in directly instead of
	/// being found at +12 of a vector.
	/// </summary>
	internal unsafe static osg.ColorBytes* CopyRangeUnchecked(osg.ColorBytes* _First, osg.ColorBytes* _Last, osg.ColorBytes* _Dest, std.ColorBytesAllocator* _Al)
	{
		return CopyColorBytesTagged(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Form of the guarded copy that takes no allocator: a null _Ptr is skipped, otherwise the four
	/// bytes of *_Val are written.
	/// </summary>
	internal unsafe static void AssignValueGuarded(osg.ColorBytes* _Ptr, osg.ColorBytes* _Val)
	{
		void* ptr = _Ptr;
		osg.ColorBytes* ptr2 = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(sbyte*)_Ptr = *(sbyte*)_Val;
				*(sbyte*)((byte*)_Ptr + 1) = *(sbyte*)((byte*)_Val + 1);
				*(sbyte*)((byte*)_Ptr + 2) = *(sbyte*)((byte*)_Val + 2);
				*(sbyte*)((byte*)_Ptr + 3) = *(sbyte*)((byte*)_Val + 3);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
	}

	/// <summary>
	/// Ignores its argument and always yields null.
	/// </summary>
	internal unsafe static osg.ColorBytes* NullPointer(osg.ColorBytes* a)
	{
		return null;
	}

	/// <summary>
	/// Same effect as CopyElementChecked: a null destination is skipped, otherwise four bytes are
	/// copied from _Src.
	/// </summary>
	internal unsafe static void CopyElementGuarded(std.ColorBytesAllocator* _Alval, osg.ColorBytes* _Pdest, osg.ColorBytes* _Src)
	{
		osg.ColorBytes* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest == null)
			{
				flag = true;
			}
			else
			{
				*(sbyte*)_Pdest = *(sbyte*)_Src;
				*(sbyte*)((byte*)_Pdest + 1) = *(sbyte*)((byte*)_Src + 1);
				*(sbyte*)((byte*)_Pdest + 2) = *(sbyte*)((byte*)_Src + 2);
				*(sbyte*)((byte*)_Pdest + 3) = *(sbyte*)((byte*)_Src + 3);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Pdest);
			}
		}
	}

	internal unsafe static void StoreElementGuarded(std.ColorBytesAllocator* a, osg.ColorBytes* _Ptr, osg.ColorBytes* _Val)
	{
		osg.ColorBytes* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(sbyte*)_Ptr = *(sbyte*)_Val;
				*(sbyte*)((byte*)_Ptr + 1) = *(sbyte*)((byte*)_Val + 1);
				*(sbyte*)((byte*)_Ptr + 2) = *(sbyte*)((byte*)_Val + 2);
				*(sbyte*)((byte*)_Ptr + 3) = *(sbyte*)((byte*)_Val + 3);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static osg.ColorBytes* ForwardPointer(osg.ColorBytes* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Empty body, so nothing is released for the allocator.
	/// </summary>
	internal unsafe static void DisposeAllocator(std.AllocatorBase* a)
	{
	}

	/// <summary>
	/// Frees the block with a single delete. count is not used, so the whole block is released
	/// whatever number of elements it held.
	/// </summary>
	internal unsafe static void FreeBlock(std.ColorBytesAllocator* a, osg.ColorBytes* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Frees the vector's storage, then sets first (+0), last (+4) and end (+8) to null so the
	/// vector reads as empty with no buffer. When first is already null, only the three fields are
	/// written, so a second call deletes nothing.
	/// </summary>
	internal unsafe static void ResetVectorBase(std.ColorBytesVector* a)
	{
		if (*(sbyte**)a != null)
		{
			// OrphanAll receives the container before its storage is deleted.
			OrphanAll((std._Container_base0*)a);
			delete((void*)(*(sbyte**)a));
		}
		*(sbyte**)a = null;
		*(sbyte**)((byte*)a + 4) = null;
		*(sbyte**)((byte*)a + 8) = null;
	}

	/// <summary>
	/// Same steps as ResetVectorBase in the same order: orphan, delete, then null all three
	/// pointers.
	/// </summary>
	internal unsafe static void ClearVectorBase(std.ColorBytesVector* a)
	{
		if (*(sbyte**)a != null)
		{
			OrphanAll((std._Container_base0*)a);
			delete((void*)(*(sbyte**)a));
		}
		*(sbyte**)a = null;
		*(sbyte**)((byte*)a + 4) = null;
		*(sbyte**)((byte*)a + 8) = null;
	}

	/// <summary>
	/// Empty body; neither iterator is changed.
	/// </summary>
	internal unsafe static void ResetIteratorPair(std.IteratorValue* a, std.IteratorValue* b)
	{
	}

	/// <summary>
	/// Two iterators are equal when their first pointer-sized field, the element address, matches.
	/// No container is compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorEquals(std.IteratorValue* a, std.IteratorValue* _Right)
	{
		return *(sbyte**)a == *(sbyte**)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorNotEquals(std.IteratorValue* a, std.IteratorValue* _Right)
	{
		return *(sbyte**)a != *(sbyte**)_Right;
	}

	/// <summary>
	/// Copies *source into *a unless both point to the same object, in which case a is returned
	/// untouched. The result is a in both cases.
	/// </summary>
	internal unsafe static osg.ColorBytes* AssignIfDifferent(osg.ColorBytes* a, osg.ColorBytes* source)
	{
		if (a == source)
		{
			return a;
		}
		*(sbyte*)a = *(sbyte*)source;
		*(sbyte*)((byte*)a + 1) = *(sbyte*)((byte*)source + 1);
		*(sbyte*)((byte*)a + 2) = *(sbyte*)((byte*)source + 2);
		*(sbyte*)((byte*)a + 3) = *(sbyte*)((byte*)source + 3);
		return a;
	}

	internal unsafe static osg.ColorBytes* ReturnSameValue(osg.ColorBytes* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies each four-byte element of [_First, _Last) to _Dest in forward order and returns the
	/// position just past the last element written. For three elements, _Dest ends 12 bytes past
	/// where it started. An empty range returns _Dest unchanged.
	/// </summary>
	internal unsafe static osg.ColorBytes* CopyRangeForward(osg.ColorBytes* _First, osg.ColorBytes* _Last, osg.ColorBytes* _Dest, std._Nonscalar_ptr_iterator_tag tag)
	{
		if (_First != _Last)
		{
			do
			{
				// When a source element and its target share an address, the copy is skipped. Both
				// pointers still advance, so the two positions stay in step.
				if (_Dest != _First)
				{
					*(sbyte*)_Dest = *(sbyte*)_First;
					*(sbyte*)((byte*)_Dest + 1) = *(sbyte*)((byte*)_First + 2 - 1);
					*(sbyte*)((byte*)_Dest + 2) = *(sbyte*)((byte*)_First + 2);
					*(sbyte*)((byte*)_Dest + 3) = *(sbyte*)((byte*)_First + 2 + 1);
				}
				// Each step is four bytes, one ColorBytes. The loop stops only when _First equals
				// _Last exactly, so _Last must be a whole number of elements past _First.
				_Dest = (osg.ColorBytes*)((byte*)_Dest + 4);
				_First = (osg.ColorBytes*)((byte*)_First + 4);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	/// <summary>
	/// Supplies the default iterator tag and forwards to the tagged overload.
	/// </summary>
	internal unsafe static osg.ColorBytes* CopyRangeForward(osg.ColorBytes* _First, osg.ColorBytes* _Last, osg.ColorBytes* _Dest)
	{
		return CopyRangeForward(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static void ReleaseNothing(osg.ColorBytes* a)
	{
	}

	/// <summary>
	/// Deletes a only when bit 0 of flags is set: flags 1 or 3 free it, flags 2 does not. The same
	/// pointer is returned in both cases, so after a delete the caller must not use it.
	/// </summary>
	internal unsafe static void* FreeIfOwned(osg.ColorBytes* a, uint flags)
	{
		if ((flags & 1u) != 0u)
		{
			delete(a);
		}
		return a;
	}

	internal unsafe static void ClearPointer(osg.ColorBytes* _Ptr)
	{
	}

	/// <summary>
	/// DestroyElement, DestroyAt, both DestroyRange overloads and ClearRange all have empty bodies,
	/// so destroying ColorBytes elements through them touches no memory.
	/// </summary>
	internal unsafe static void DestroyElement(std.ColorBytesAllocator* a, osg.ColorBytes* _Ptr)
	{
	}

	internal unsafe static void DestroyAt(std.ColorBytesAllocator* _Alval, osg.ColorBytes* _Pdest)
	{
	}

	internal unsafe static void DestroyRange(osg.ColorBytes* _First, osg.ColorBytes* _Last, std.ColorBytesAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Returns a default tag without reading a or b. The tag only selects the overload in the
	/// range-copy calls.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag DefaultIteratorTag(osg.ColorBytes* a, osg.ColorBytes* b)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyRange(osg.ColorBytes* _First, osg.ColorBytes* _Last, std.ColorBytesAllocator* _Al)
	{
	}

	internal unsafe static void ClearRange(std.ColorBytesVector* a, osg.ColorBytes* _First, osg.ColorBytes* _Last)
	{
	}

	/// <summary>
	/// Writes the vector's last pointer (+4) into b and returns b. GetBeginIterator does the same
	/// with first (+0).
	/// </summary>
	internal unsafe static std.IteratorHolder* GetEndIterator(std.ColorBytesVector* a, std.IteratorHolder* b)
	{
		*(int*)b = *(int*)((byte*)a + 4);
		return b;
	}

	/// <summary>
	/// Only the element pointer is stored. _Pvector is ignored, so the iterator holds no link to
	/// its container.
	/// </summary>
	internal unsafe static std.IteratorValue* MakeIterator(std.IteratorValue* a, osg.ColorBytes* _Parg, std._Container_base0* _Pvector)
	{
		*(osg.ColorBytes**)a = _Parg;
		return a;
	}

	internal unsafe static std.IteratorHolder* MakeIteratorFromPointer(std.IteratorHolder* a, osg.ColorBytes* _Parg, std._Container_base0* _Pvector)
	{
		*(osg.ColorBytes**)a = _Parg;
		return a;
	}

	internal unsafe static std.IteratorHolder* GetBeginIterator(std.ColorBytesVector* a, std.IteratorHolder* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	/// <summary>
	/// Passes the vector at +4 inside the holder to cul.
	/// </summary>
	internal unsafe static void ResetInnerContainer(HKUtils.ProjectorHolder* a)
	{
		cul((std.ColorBytesVector*)((byte*)a + 4));
	}

	/// <summary>
	/// On every call, reads the current viewport, projection and modelview into the projector's own
	/// buffers, then projects one object-space point. Because the buffers are refreshed first, the
	/// result follows the GL state at the moment of the call. GetViewport, GetProjectionMatrix and
	/// GetModelViewMatrix return those same buffers.
	/// </summary>
	internal unsafe static void ProjectPoint(HKUtils.HKCOGLProjector* projector, double objX, double objY, double objZ, double* win)
	{
		// By gluProject's parameter order, +4 is passed as the viewport, +24 as the projection
		// matrix and +152 as the modelview matrix. The 128 bytes from +24 to +152 hold the sixteen
		// doubles of one matrix.
		glGetIntegerv(2978u, (int*)((byte*)projector + 4));
		glGetDoublev(2983u, (double*)((byte*)projector + 24));
		glGetDoublev(2982u, (double*)((byte*)projector + 152));
		// The window coordinates x, y and z go to win[0], win[1] and win[2], so win must have room
		// for three doubles.
		gluProject(objX, objY, objZ, (double*)((byte*)projector + 152), (double*)((byte*)projector + 24), (int*)((byte*)projector + 4), win, win + 1, win + 2);
	}

	/// <summary>
	/// Same refresh-then-project steps, but the three window coordinates go to separate output
	/// pointers.
	/// </summary>
	internal unsafe static void ProjectPoint(HKUtils.HKCOGLProjector* projector, double objX, double objY, double objZ, double* winX, double* winY, double* winZ)
	{
		glGetIntegerv(2978u, (int*)((byte*)projector + 4));
		glGetDoublev(2983u, (double*)((byte*)projector + 24));
		glGetDoublev(2982u, (double*)((byte*)projector + 152));
		gluProject(objX, objY, objZ, (double*)((byte*)projector + 152), (double*)((byte*)projector + 24), (int*)((byte*)projector + 4), winX, winY, winZ);
	}

	/// <summary>
	/// Fills obj[0], obj[1] and obj[2] through the separate-pointer overload, which then supplies
	/// window depth 0.
	/// </summary>
	internal unsafe static void UnprojectPoint(HKUtils.HKCOGLProjector* projector, double winX, double winY, double* obj)
	{
		UnprojectPoint(projector, winX, winY, obj, obj + 1, obj + 2);
	}

	/// <summary>
	/// A window position on the near plane; the object coordinates go to objX, objY and objZ.
	/// </summary>
	internal unsafe static void UnprojectPoint(HKUtils.HKCOGLProjector* projector, double winX, double winY, double* objX, double* objY, double* objZ)
	{
		UnprojectPoint(projector, winX, winY, 0.0, objX, objY, objZ);
	}

	/// <summary>
	/// The input is a window position plus depth. The object coordinates are written to obj[0] to
	/// obj[2].
	/// </summary>
	internal unsafe static void UnprojectPoint(HKUtils.HKCOGLProjector* projector, double winX, double winY, double winZ, double* obj)
	{
		// Refreshes the same three buffers before unprojecting, so the inverse mapping uses the
		// current GL state.
		glGetIntegerv(2978u, (int*)((byte*)projector + 4));
		glGetDoublev(2983u, (double*)((byte*)projector + 24));
		glGetDoublev(2982u, (double*)((byte*)projector + 152));
		gluUnProject(winX, winY, winZ, (double*)((byte*)projector + 152), (double*)((byte*)projector + 24), (int*)((byte*)projector + 4), obj, obj + 1, obj + 2);
	}

	/// <summary>
	/// Core path that the two-coordinate overloads reach: refresh the viewport and both matrices,
	/// then call gluUnProject.
	/// </summary>
	internal unsafe static void UnprojectPoint(HKUtils.HKCOGLProjector* projector, double winX, double winY, double winZ, double* objX, double* objY, double* objZ)
	{
		glGetIntegerv(2978u, (int*)((byte*)projector + 4));
		glGetDoublev(2983u, (double*)((byte*)projector + 24));
		glGetDoublev(2982u, (double*)((byte*)projector + 152));
		gluUnProject(winX, winY, winZ, (double*)((byte*)projector + 152), (double*)((byte*)projector + 24), (int*)((byte*)projector + 4), objX, objY, objZ);
	}

	/// <summary>
	/// Fills the buffer at +152 from GL and returns a pointer into the projector, not a copy. The
	/// pointer is valid only as long as the projector is.
	/// </summary>
	internal unsafe static double* GetModelViewMatrix(HKUtils.HKCOGLProjector* a)
	{
		double* matrix = (double*)((byte*)a + 152);
		glGetDoublev(2982u, matrix);
		return matrix;
	}

	/// <summary>
	/// Refreshes and returns the sixteen-double buffer at +24 inside the projector, the one passed
	/// to gluProject as the projection matrix.
	/// </summary>
	internal unsafe static double* GetProjectionMatrix(HKUtils.HKCOGLProjector* a)
	{
		double* matrix = (double*)((byte*)a + 24);
		glGetDoublev(2983u, matrix);
		return matrix;
	}

	/// <summary>
	/// Refreshes and returns the int buffer at +4, the one the project and unproject calls pass as
	/// the viewport.
	/// </summary>
	internal unsafe static int* GetViewport(HKUtils.HKCOGLProjector* a)
	{
		int* viewport = (int*)((byte*)a + 4);
		glGetIntegerv(2978u, viewport);
		return viewport;
	}

	/// <summary>
	/// Copies the module vector's first pointer into b. GetSecondIteratorSlot copies the pointer at
	/// +4.
	/// </summary>
	internal unsafe static std.IteratorCursor* CopyIteratorFromBase(std.ModuleVector* a, std.IteratorCursor* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	internal unsafe static std.IteratorCursor* GetSecondIteratorSlot(std.ModuleVector* a, std.IteratorCursor* b)
	{
		*(int*)b = *(int*)((byte*)a + 4);
		return b;
	}

	/// <summary>
	/// Address of slot _Pos in the pattern vector, found as the first pointer plus _Pos*4: _Pos 3
	/// gives first + 12. No size check is made, so _Pos must be below GetPatternCount.
	/// </summary>
	internal unsafe static AppFrame.HKCPattern** GetPatternAt(std.PatternVector* a, uint _Pos)
	{
		return (AppFrame.HKCPattern**)((byte*)(*(AppFrame.HKCPattern***)a) + _Pos * 4u);
	}

	internal unsafe static AppFrame.HKCModule** GetIteratorPointer(std.IteratorCursor* a)
	{
		return *(AppFrame.HKCModule***)a;
	}

	/// <summary>
	/// Moves the cursor forward one four-byte slot, with no check against the end.
	/// </summary>
	internal unsafe static std.IteratorCursor* AdvanceIterator(std.IteratorCursor* a)
	{
		*(int*)a = *(int*)a + 4;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ModuleIteratorNotEquals(std.ModuleIterator* a, std.ModuleIterator* _Right)
	{
		return *(sbyte**)a != *(sbyte**)_Right;
	}

	/// <summary>
	/// Returns a and copies nothing from b. AssignOperatorMarker, AssignOperatorCursor,
	/// AssignOperatorSlot, AssignOperatorRange and AssignOperatorTag behave the same for their
	/// types.
	/// </summary>
	internal unsafe static std.ModuleAllocator* AssignOperatorIterator(std.ModuleAllocator* a, std.ModuleAllocator* b)
	{
		return a;
	}

	internal unsafe static std.CodeWordAllocator* AssignOperatorMarker(std.CodeWordAllocator* a, std.CodeWordAllocator* b)
	{
		return a;
	}

	internal unsafe static std.RSBlockAllocator* AssignOperatorCursor(std.RSBlockAllocator* a, std.RSBlockAllocator* b)
	{
		return a;
	}

	internal unsafe static std.PatternAllocator* AssignOperatorSlot(std.PatternAllocator* a, std.PatternAllocator* b)
	{
		return a;
	}

	/// <summary>
	/// Stores _Parg as the cursor's position. _Pvector is not kept.
	/// </summary>
	internal unsafe static std.IteratorCursor* SetIteratorPointer(std.IteratorCursor* a, AppFrame.HKCModule** _Parg, std._Container_base0* _Pvector)
	{
		*(AppFrame.HKCModule***)a = _Parg;
		return a;
	}

	internal unsafe static AppFrame.HKCModule** GetModulePointer(std.ModuleIterator* a)
	{
		return *(AppFrame.HKCModule***)a;
	}

	/// <summary>
	/// Adds 4 to the stored address, the width of one HKCModule* slot.
	/// </summary>
	internal unsafe static std.ModuleIterator* AdvanceModuleIterator(std.ModuleIterator* a)
	{
		*(int*)a = *(int*)a + 4;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ModuleIteratorEquals(std.ModuleIterator* a, std.ModuleIterator* _Right)
	{
		return *(sbyte**)a == *(sbyte**)_Right;
	}

	/// <summary>
	/// Same as SetIteratorPointer, for module iterators.
	/// </summary>
	internal unsafe static std.ModuleIterator* SetModulePointer(std.ModuleIterator* a, AppFrame.HKCModule** _Parg, std._Container_base0* _Pvector)
	{
		*(AppFrame.HKCModule***)a = _Parg;
		return a;
	}

	/// <summary>
	/// Empty body; neither iterator changes.
	/// </summary>
	internal unsafe static void ResetModuleIterator(std.ModuleIterator* a, std.ModuleIterator* b)
	{
	}

	internal unsafe static std.CopyAssignableRange* AssignOperatorRange(std.CopyAssignableRange* a, std.CopyAssignableRange* b)
	{
		return a;
	}

	internal unsafe static std.VertexAllocator* AssignOperatorTag(std.VertexAllocator* a, std.VertexAllocator* b)
	{
		return a;
	}

	/// <summary>
	/// Sets both doubles, at +0 and +8, to 0 and returns a. ZeroDoublePoint and ZeroDoubleSize do
	/// the same for their types.
	/// </summary>
	internal unsafe static cv.DoubleVector* ZeroDoubleVector(cv.DoubleVector* a)
	{
		*(double*)a = 0.0;
		*(double*)((byte*)a + 8) = 0.0;
		return a;
	}

	internal unsafe static cv.DoublePoint* ZeroDoublePoint(cv.DoublePoint* a)
	{
		*(double*)a = 0.0;
		*(double*)((byte*)a + 8) = 0.0;
		return a;
	}

	/// <summary>
	/// Copies both doubles of pt into a, field by field.
	/// </summary>
	internal unsafe static cv.DoublePoint* CopyDoublePoint(cv.DoublePoint* a, cv.DoublePoint* pt)
	{
		*(double*)a = *(double*)pt;
		*(double*)((byte*)a + 8) = *(double*)((byte*)pt + 8);
		return a;
	}

	/// <summary>
	/// Multiplies each coordinate by factor: (3, -2) with factor 4 gives (12, -8). a and point may
	/// be the same struct, because each field is read before it is written.
	/// </summary>
	internal unsafe static cv.IntOffset* ScaleIntPoint(cv.IntOffset* a, cv.IntOffset* point, int factor)
	{
		*(int*)a = *(int*)point * factor;
		*(int*)((byte*)a + 4) = *(int*)((byte*)point + 4) * factor;
		return a;
	}

	internal unsafe static cv.DoubleSize* ZeroDoubleSize(cv.DoubleSize* a)
	{
		*(double*)a = 0.0;
		*(double*)((byte*)a + 8) = 0.0;
		return a;
	}

	internal static int IdentityInt(int v)
	{
		return v;
	}

	/// <summary>
	/// Pointer to the flag byte at +20 that InitTextureParams clears.
	/// </summary>
	internal unsafe static bool* GetTextureMipmaps(TelriTix.HKCTexParam* a)
	{
		return (bool*)((byte*)a + 20);
	}

	internal unsafe static int* GetTextureMinFilter(TelriTix.HKCTexParam* a)
	{
		return (int*)((byte*)a + 4);
	}

	/// <summary>
	/// Returns a pointer into the struct, so writes through it change the parameters in place.
	/// </summary>
	internal unsafe static int* GetTextureMagFilter(TelriTix.HKCTexParam* a)
	{
		return (int*)a;
	}

	/// <summary>
	/// Lays out x and y from org, then width and height from sz: org (10, 20) with sz (30, 40)
	/// gives 10, 20, 30, 40.
	/// </summary>
	internal unsafe static cv.IntRect* MakeRectFromOriginSize(cv.IntRect* a, cv.IntOffset* org, cv.IntSize* sz)
	{
		*(int*)a = *(int*)org;
		*(int*)((byte*)a + 4) = *(int*)((byte*)org + 4);
		*(int*)((byte*)a + 8) = *(int*)sz;
		*(int*)((byte*)a + 12) = *(int*)((byte*)sz + 4);
		return a;
	}

	internal unsafe static cv.IntOffset* SetIntPoint(cv.IntOffset* a, int _x, int _y)
	{
		*(int*)a = _x;
		*(int*)((byte*)a + 4) = _y;
		return a;
	}

	/// <summary>
	/// Only the first 4 bytes are written. GetStructureSmoothingSigma reads that same slot as a
	/// float, so the int constant here is that float's bit pattern.
	/// </summary>
	internal unsafe static flowabs.CSSTParam* InitStructureSmoothingParams(flowabs.CSSTParam* a)
	{
		*(int*)a = 1073741824;
		return a;
	}

	/// <summary>
	/// This function and the other Release functions for filter and texture params have empty
	/// bodies, so nothing is freed.
	/// </summary>
	internal unsafe static void ReleaseStructureSmoothingParams(flowabs.CSSTParam* a)
	{
	}

	/// <summary>
	/// Writes the iterations at +0, the slot at +4 as an int bit pattern, and the float at +8.
	/// GetBilateralIterations, GetBilateralSpatialSigma and GetBilateralRangeSigma read those same
	/// offsets.
	/// </summary>
	internal unsafe static flowabs.COBFParam* InitBilateralFilterParams(flowabs.COBFParam* a)
	{
		*(int*)a = 1;
		*(int*)((byte*)a + 4) = 1077936128;
		*(float*)((byte*)a + 8) = 0.0425f;
		return a;
	}

	internal unsafe static void ReleaseBilateralFilterParams(flowabs.COBFParam* a)
	{
	}

	/// <summary>
	/// Fills six four-byte fields from +0 to +20 in the order the GetDoG getters read them:
	/// iterations, then sigma e, sigma r, sigma m, tau and phi. The fields written through int
	/// pointers hold float bit patterns, because their getters return float*.
	/// </summary>
	internal unsafe static flowabs.CFDoGParam* InitDifferenceOfGaussianParams(flowabs.CFDoGParam* a)
	{
		*(int*)a = 1;
		*(int*)((byte*)a + 4) = 1065353216;
		*(float*)((byte*)a + 8) = 1.6f;
		*(int*)((byte*)a + 12) = 1077936128;
		*(float*)((byte*)a + 16) = 0.99f;
		*(int*)((byte*)a + 20) = 1073741824;
		return a;
	}

	internal unsafe static void ReleaseDifferenceOfGaussianParams(flowabs.CFDoGParam* a)
	{
	}

	/// <summary>
	/// The defaults are 8 bins and filter 1 (GAUSSIAN_3x3). The float at +4 is the value that
	/// GetCCQPhiQ reads.
	/// </summary>
	internal unsafe static flowabs.CCQParam* InitColorQuantizationParams(flowabs.CCQParam* a)
	{
		*(int*)a = 8;
		*(float*)((byte*)a + 4) = 3.4f;
		*(int*)((byte*)a + 8) = 1;
		return a;
	}

	internal unsafe static void ReleaseColorQuantizationParams(flowabs.CCQParam* a)
	{
	}

	/// <summary>
	/// Reads the first four bytes as a float, the slot that InitStructureSmoothingParams fills.
	/// </summary>
	internal unsafe static float* GetStructureSmoothingSigma(flowabs.CSSTParam* a)
	{
		return (float*)a;
	}

	internal unsafe static int* GetBilateralIterations(flowabs.COBFParam* a)
	{
		return (int*)a;
	}

	internal unsafe static float* GetBilateralSpatialSigma(flowabs.COBFParam* a)
	{
		return (float*)((byte*)a + 4);
	}

	internal unsafe static float* GetBilateralRangeSigma(flowabs.COBFParam* a)
	{
		return (float*)((byte*)a + 8);
	}

	internal unsafe static int* GetDoGIterations(flowabs.CFDoGParam* a)
	{
		return (int*)a;
	}

	internal unsafe static float* GetDoGSigmaE(flowabs.CFDoGParam* a)
	{
		return (float*)((byte*)a + 4);
	}

	internal unsafe static float* GetDoGSigmaR(flowabs.CFDoGParam* a)
	{
		return (float*)((byte*)a + 8);
	}

	internal unsafe static float* GetDoGSigmaM(flowabs.CFDoGParam* a)
	{
		return (float*)((byte*)a + 12);
	}

	internal unsafe static float* GetDoGTau(flowabs.CFDoGParam* a)
	{
		return (float*)((byte*)a + 16);
	}

	internal unsafe static float* GetDoGPhi(flowabs.CFDoGParam* a)
	{
		return (float*)((byte*)a + 20);
	}

	/// <summary>
	/// Bins at +0, then the float at +4, then the filter int at +8.
	/// </summary>
	internal unsafe static int* GetCCQBins(flowabs.CCQParam* a)
	{
		return (int*)a;
	}

	internal unsafe static float* GetCCQPhiQ(flowabs.CCQParam* a)
	{
		return (float*)((byte*)a + 4);
	}

	internal unsafe static int* GetCCQFilter(flowabs.CCQParam* a)
	{
		return (int*)((byte*)a + 8);
	}

	/// <summary>
	/// Embeds a structure-smoothing block at +0, a bilateral block at +12, a difference-of-Gaussian
	/// block at +28 and a colour-quantization block at +64, matching the four Get functions below.
	/// The first group of writes fills the nested blocks. The second pass then writes every
	/// four-byte slot from +0 to +80 in order and repeats the same values at the offsets the first
	/// group wrote. The slots at +4, +8, +24, +52 to +60 and +76 to +80 are set only by the second
	/// pass.
	/// </summary>
	internal unsafe static flowabs.CFAbsParam* InitAbstractionParams(flowabs.CFAbsParam* a)
	{
		*(int*)((byte*)a + 12) = 1;
		*(int*)((byte*)a + 12 + 4) = 1077936128;
		*(float*)((byte*)a + 12 + 8) = 0.0425f;
		*(int*)((byte*)a + 28) = 1;
		*(int*)((byte*)a + 28 + 4) = 1065353216;
		*(float*)((byte*)a + 28 + 8) = 1.6f;
		*(int*)((byte*)a + 28 + 12) = 1077936128;
		*(float*)((byte*)a + 28 + 16) = 0.99f;
		*(int*)((byte*)a + 28 + 20) = 1073741824;
		*(int*)((byte*)a + 64) = 8;
		*(float*)((byte*)a + 64 + 4) = 3.4f;
		*(int*)((byte*)a + 64 + 8) = 1;
		*(int*)a = 1073741824;
		*(int*)((byte*)a + 4) = 1;
		*(int*)((byte*)a + 8) = 4;
		*(int*)((byte*)a + 12) = 1;
		*(int*)((byte*)a + 16) = 1077936128;
		*(float*)((byte*)a + 20) = 0.0425f;
		*(int*)((byte*)a + 24) = 0;
		*(int*)((byte*)a + 28) = 1;
		*(int*)((byte*)a + 32) = 1065353216;
		*(float*)((byte*)a + 36) = 1.6f;
		*(int*)((byte*)a + 40) = 1077936128;
		*(float*)((byte*)a + 44) = 0.99f;
		*(int*)((byte*)a + 48) = 1073741824;
		*(int*)((byte*)a + 52) = 0;
		*(int*)((byte*)a + 56) = 0;
		*(int*)((byte*)a + 60) = 0;
		*(int*)((byte*)a + 64) = 8;
		*(float*)((byte*)a + 68) = 3.4f;
		*(int*)((byte*)a + 72) = 1;
		*(int*)((byte*)a + 76) = 1;
		*(int*)((byte*)a + 80) = 1065353216;
		return a;
	}

	/// <summary>
	/// Each of these four functions returns the address of a nested block inside the abstraction
	/// params, not a copy. The offsets 0, 12, 28 and 64 must match those in InitAbstractionParams.
	/// </summary>
	internal unsafe static flowabs.CSSTParam* GetAbstractionSmoothing(flowabs.CFAbsParam* a)
	{
		return (flowabs.CSSTParam*)a;
	}

	internal unsafe static flowabs.COBFParam* GetAbstractionBilateral(flowabs.CFAbsParam* a)
	{
		return (flowabs.COBFParam*)((byte*)a + 12);
	}

	internal unsafe static flowabs.CFDoGParam* GetAbstractionDoG(flowabs.CFAbsParam* a)
	{
		return (flowabs.CFDoGParam*)((byte*)a + 28);
	}

	internal unsafe static flowabs.CCQParam* GetAbstractionColorQuantization(flowabs.CFAbsParam* a)
	{
		return (flowabs.CCQParam*)((byte*)a + 64);
	}

	/// <summary>
	/// Each video IO getter returns a pointer to a fixed offset: the fourcc at +36, the frame rate
	/// at +40, the size at +48 and the colour flag at +56.
	/// </summary>
	internal unsafe static bool* GetVideoIOIsColor(TelriTix.HKCVIOParam* a)
	{
		return (bool*)((byte*)a + 56);
	}

	internal unsafe static cv.IntSize* GetVideoIOSize(TelriTix.HKCVIOParam* a)
	{
		return (cv.IntSize*)((byte*)a + 48);
	}

	internal unsafe static double* GetVideoIOFrameRate(TelriTix.HKCVIOParam* a)
	{
		return (double*)((byte*)a + 40);
	}

	internal unsafe static int* GetVideoIOFourCC(TelriTix.HKCVIOParam* a)
	{
		return (int*)((byte*)a + 36);
	}

	/// <summary>
	/// The two flags are adjacent bytes, normalize at +32 and center at +33, placed after the
	/// colour type int at +28.
	/// </summary>
	internal unsafe static bool* GetImageIOCenter(TelriTix.HKCIIOParam* a)
	{
		return (bool*)((byte*)a + 33);
	}

	internal unsafe static bool* GetImageIONormalize(TelriTix.HKCIIOParam* a)
	{
		return (bool*)((byte*)a + 32);
	}

	internal unsafe static int* GetImageIOColorType(TelriTix.HKCIIOParam* a)
	{
		return (int*)((byte*)a + 28);
	}

	/// <summary>
	/// Five int fields and a flag byte at +20 are set. The flag starts false. The mag and min
	/// filters at +0 and +4 get the same value.
	/// </summary>
	internal unsafe static TelriTix.HKCTexParam* InitTextureParams(TelriTix.HKCTexParam* a)
	{
		*(int*)a = 9729;
		*(int*)((byte*)a + 4) = 9729;
		*(int*)((byte*)a + 8) = 33071;
		*(int*)((byte*)a + 12) = 33071;
		*(int*)((byte*)a + 16) = 7681;
		*(sbyte*)((byte*)a + 20) = 0;
		return a;
	}

	/// <summary>
	/// Copies width and height, the two ints of sz.
	/// </summary>
	internal unsafe static cv.IntSize* CopyIntSize(cv.IntSize* a, cv.IntSize* sz)
	{
		*(int*)a = *(int*)sz;
		*(int*)((byte*)a + 4) = *(int*)((byte*)sz + 4);
		return a;
	}

	internal unsafe static void ReleaseTextureParams(TelriTix.HKCTexParam* a)
	{
	}

	/// <summary>
	/// Player fields sit at fixed offsets: the repeat flag at +8, speed at +16, frame at +24, fps
	/// at +32 and the sync flag at +40. Each getter returns a pointer for reads and writes in
	/// place.
	/// </summary>
	internal unsafe static double* GetPlayerFPS(TelriTix.HKCPlayrParam* a)
	{
		return (double*)((byte*)a + 32);
	}

	internal unsafe static bool* GetPlayerSync(TelriTix.HKCPlayrParam* a)
	{
		return (bool*)((byte*)a + 40);
	}

	internal unsafe static double* GetPlayerFrame(TelriTix.HKCPlayrParam* a)
	{
		return (double*)((byte*)a + 24);
	}

	internal unsafe static double* GetPlayerSpeed(TelriTix.HKCPlayrParam* a)
	{
		return (double*)((byte*)a + 16);
	}

	internal unsafe static bool* GetPlayerRepeat(TelriTix.HKCPlayrParam* a)
	{
		return (bool*)((byte*)a + 8);
	}

	/// <summary>
	/// Both leading ints start at -1, and both doubles at +64 and +72 start at 0. The matrix at +8
	/// is then passed to ReleaseMat.
	/// </summary>
	internal unsafe static void InitPatternEntry(AppFrame.HKCPattern* a)
	{
		*(int*)a = -1;
		*(int*)((byte*)a + 4) = -1;
		*(double*)((byte*)a + 64) = 0.0;
		*(double*)((byte*)a + 72) = 0.0;
		ReleaseMat((cv.Mat*)((byte*)a + 8));
	}

	/// <summary>
	/// Sets the leading flag byte to 0 and the int at +4 to -1. It then sets up three vectors, 16
	/// bytes apart, at +8, +24 and +40, and finally passes the matrix at +56 to ReleaseMat.
	/// </summary>
	internal unsafe static void InitPatternDatabase(AppFrame.PatternDatabase* a)
	{
		*(sbyte*)a = 0;
		*(int*)((byte*)a + 4) = -1;
		// The first vector is set up by InitFlagVector and the other two by InitPointVector.
		InitFlagVector((std.PatternVector*)((byte*)a + 8));
		InitPointVector((std.PatternVector*)((byte*)a + 24));
		InitPointVector((std.PatternVector*)((byte*)a + 40));
		ReleaseMat((cv.Mat*)((byte*)a + 56));
	}

	/// <summary>
	/// Releases the matrix header first, then frees the separate buffer if there is one.
	/// </summary>
	internal unsafe static void DestroyMatBuffer(cv.MatHolder* a)
	{
		ReleaseMat((cv.Mat*)a);
		uint ptr = (uint)(*(int*)((byte*)a + 44));
		// The buffer pointer at +44 is released only when it differs from the inline storage at
		// +48. That inline storage belongs to the object itself and must not be passed to fastFree.
		if (ptr != (uint)((byte*)a + 48))
		{
			fastFree(ptr);
		}
	}

	/// <summary>
	/// Iterator at the first element (+0). GetLastPatternIterator uses the last pointer at +4,
	/// which points one past the final element.
	/// </summary>
	internal unsafe static std.PatternIterator* GetFirstPatternIterator(std.PatternVector* a, std.PatternIterator* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	internal unsafe static std.PatternIterator* GetLastPatternIterator(std.PatternVector* a, std.PatternIterator* b)
	{
		*(int*)b = *(int*)((byte*)a + 4);
		return b;
	}

	/// <summary>
	/// The count is (last - first) shifted right by 2, one slot per four bytes: first 4096 and last
	/// 4108 give 12 &gt;&gt; 2 = 3. A vector whose first and last are equal gives 0.
	/// </summary>
	internal unsafe static uint GetPatternCount(std.PatternVector* a)
	{
		return (uint)(*(int*)((byte*)a + 4) - *(int*)a >> 2);
	}

	/// <summary>
	/// Appends one pattern pointer at last and moves last forward by 4. It grows the vector through
	/// ReserveVector when last equals end (+8).
	/// </summary>
	internal unsafe static void PushBackPattern(std.PatternVector* a, AppFrame.HKCPattern** _Val)
	{
		uint last = (uint)(*(int*)((byte*)a + 4));
		// When _Val points into this vector's own storage, its index is saved before ReserveVector
		// can grow the buffer. The element is then re-read through the new base pointer, because
		// the old _Val may no longer be valid once the buffer moves.
		if (!((uint)_Val >= last) && !((uint)(*(int*)a) > (uint)_Val))
		{
			// Index from the base: _Val at first + 8 gives index 2, which is later found again as
			// the new first + 8.
			int index = (int)_Val - *(int*)a >> 2;
			// A full vector (last equal to end) must grow before the write, and ReserveVector may
			// move the storage.
			if ((int)last == *(int*)((byte*)a + 8))
			{
				ReserveVector(a, 1u);
			}
			AppFrame.HKCPattern** source = (AppFrame.HKCPattern**)(index * 4 + *(int*)a);
			AppFrame.HKCPattern** ptr = *(AppFrame.HKCPattern***)((byte*)a + 4);
			AppFrame.HKCPattern** ptr2 = ptr;
			bool flag = false;
			try
			{
				if (ptr == null)
				{
					flag = true;
				}
				else
				{
					*(int*)ptr = *(int*)source;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr2, ptr);
				}
			}
			*(int*)((byte*)a + 4) = *(int*)((byte*)a + 4) + 4;
		}
		else
		{
			// _Val lies outside the buffer, so it stays valid across growth and is read directly.
			if ((int)last == *(int*)((byte*)a + 8))
			{
				ReserveVector(a, 1u);
			}
			// The last pointer is read again here because ReserveVector may have replaced the
			// buffer.
			void* ptr4 = *(void**)((byte*)a + 4);
			AppFrame.HKCPattern** ptr5 = (AppFrame.HKCPattern**)ptr4;
			bool flag2 = false;
			try
			{
				if (ptr4 == null)
				{
					flag2 = true;
				}
				else
				{
					*(int*)ptr4 = *(int*)_Val;
					flag2 = true;
				}
			}
			finally
			{
				if (!flag2)
				{
					delete(ptr5, ptr4);
				}
			}
			*(int*)((byte*)a + 4) = *(int*)((byte*)a + 4) + 4;
		}
	}

	internal unsafe static AppFrame.HKCPattern** GetPatternIteratorPointer(std.PatternIterator* a)
	{
		return *(AppFrame.HKCPattern***)a;
	}

	internal unsafe static std.PatternIterator* AdvancePatternIterator(std.PatternIterator* a)
	{
		*(int*)a = *(int*)a + 4;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PatternIteratorNotEquals(std.PatternConstIterator* a, std.PatternConstIterator* _Right)
	{
		return *(sbyte**)a != *(sbyte**)_Right;
	}

	/// <summary>
	/// True when first &lt;= _Ptr &lt; last, the same test PushBackPattern uses to detect a value
	/// from its own storage. An address equal to last counts as outside.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPatternInRange(std.PatternVector* a, AppFrame.HKCPattern** _Ptr)
	{
		return !((uint)_Ptr >= (uint)(*(int*)((byte*)a + 4))) && !((uint)(*(int*)a) > (uint)_Ptr);
	}

	/// <summary>
	/// Empty body; nothing in [b, c) is touched.
	/// </summary>
	internal unsafe static void ClearPatternRange(std.PatternVector* a, AppFrame.HKCPattern** b, AppFrame.HKCPattern** c)
	{
	}

	/// <summary>
	/// Stores _Parg only. _Pvector is dropped, as in the other iterator setters.
	/// </summary>
	internal unsafe static std.PatternIterator* SetPatternIterator(std.PatternIterator* a, AppFrame.HKCPattern** _Parg, std._Container_base0* _Pvector)
	{
		*(AppFrame.HKCPattern***)a = _Parg;
		return a;
	}

	/// <summary>
	/// Const counterparts of the pattern iterator functions: read the stored address, step it by 4,
	/// and compare two iterators by address.
	/// </summary>
	internal unsafe static AppFrame.HKCPattern** GetPatternPointer(std.PatternConstIterator* a)
	{
		return *(AppFrame.HKCPattern***)a;
	}

	internal unsafe static std.PatternConstIterator* AdvancePatternPointer(std.PatternConstIterator* a)
	{
		*(int*)a = *(int*)a + 4;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PatternPointerEquals(std.PatternConstIterator* a, std.PatternConstIterator* _Right)
	{
		return *(sbyte**)a == *(sbyte**)_Right;
	}
}
