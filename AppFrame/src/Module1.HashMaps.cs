/*
 * Helpers for native-layout containers that read and write fields at fixed byte offsets. They
 * construct and destroy short-buffer byte strings in place, manage OpenGL texture buffer records
 * and expose parts of hash tables, node lists and pointer vectors. Every string helper uses one
 * layout: characters inline or a heap pointer at offset 0, length at 16 and capacity at 20, where
 * a capacity of 16 or more means the characters live on the heap. Construct helpers first reset
 * the target to the empty inline string and then assign, undoing the placement if assignment
 * throws; destroy and release helpers free heap characters and restore that same empty state. Hash
 * tables keep their element count at 8, bucket array at 16, mask at 32, bucket count at 36 and
 * maximum load factor at 40, while vectors keep first, last and end pointers at 0, 4 and 8 over
 * 4-byte elements.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Builds a string at target as a copy of value. A null target returns at once. Otherwise
    /// target is put into the empty inline state, and AssignString is called with offset 0 and
    /// count uint.MaxValue. If AssignString throws, constructed stays false, so the finally block
    /// runs the placement delete for target and the exception keeps propagating.
    /// </summary>
    internal static unsafe void ConstructStringChecked(std.StringAllocator* allocator, std.ByteString* target, std.ByteString* value)
    {
        if (target == null)
            return;
        std.ByteString* place = target;
        bool constructed = false;
        // Capacity 15, length 0 and a zero first byte make the empty inline string, the same state
        // the destroy helpers leave behind; it is written before the assignment.
        try
        {
            *(int*)((byte*)target + 20) = 15;
            *(int*)((byte*)target + 16) = 0;
            *(sbyte*)target = 0;
            AssignString(target, value, 0u, uint.MaxValue);
            constructed = true;
        }
        finally
        {
            // Only an exception before the assignment completes leaves constructed false; on
            // normal completion the new string is kept.
            if (!constructed)
                delete(place, target);
        }
    }

    /// <summary>
    /// Returns its argument unchanged; the other Forward helpers in this class do the same for
    /// their own pointer types.
    /// </summary>
    internal static unsafe std.ByteString* ForwardStringPtr(std.ByteString* value)
    {
        return value;
    }

    internal static unsafe std.ElementRef* ForwardElementRef(std.ElementRef* value)
    {
        return value;
    }

    internal static unsafe std.ValueRef* ForwardValueRef(std.ValueRef* value)
    {
        return value;
    }

    /// <summary>
    /// Copies the string range [first, last) into dest by passing the non-scalar pointer tag to
    /// CopyStringsTagged, and returns whatever that call returns.
    /// </summary>
    internal static unsafe std.ByteString* CopyStrings(std.ByteString* first, std.ByteString* last, std.ByteString* dest, std.StringAllocator* allocator)
    {
        return CopyStringsTagged(first, last, dest, allocator, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag StringIteratorTag(std.ByteString* first, std.ByteString* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Destroys each string element in [first, last), stepping 28 bytes at a time. Heap characters
    /// are freed, and then the element is reset to empty inline. An empty range (first == last)
    /// does nothing. last must be reachable from first in 28-byte steps, because the loop stops
    /// only on exact equality.
    /// </summary>
    internal static unsafe void DestroyStrings(std.ByteString* first, std.ByteString* last, std.StringAllocator* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first = (std.ByteString*)((byte*)first + 28))
        {
            // A capacity of 15 or less means the characters are inline inside the element, so
            // there is nothing to free.
            if (16u <= *(uint*)((byte*)first + 20))
                delete(*(void**)first);
            *(int*)((byte*)first + 20) = 15;
            *(int*)((byte*)first + 16) = 0;
            *(sbyte*)first = 0;
        }
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag ValueIteratorTag(std.ValueNode* first, std.ValueNode* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe void DestroyValues(std.ValueNode* first, std.ValueNode* last, std.ValueAllocator* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Copies the value range [first, last) into dest through CopyValuesTagged with the non-scalar
    /// pointer tag.
    /// </summary>
    internal static unsafe std.ValueNode* CopyValues(std.ValueNode* first, std.ValueNode* last, std.ValueNode* dest, std.ValueAllocator* allocator)
    {
        return CopyValuesTagged(first, last, dest, allocator, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std.ValueNode* ForwardValueSource(std.ValueNode* source)
    {
        return source;
    }

    internal static unsafe std.ValueNode* NullValuePtr(std.ValueNode* value)
    {
        return null;
    }

    /// <summary>
    /// Follows the same steps as ConstructStringChecked for callers that have no allocator; place
    /// and memory both hold target so that the placement delete gets the original address.
    /// </summary>
    internal static unsafe void ConstructStringValue(std.ByteString* target, std.ByteString* value)
    {
        if (target == null)
            return;
        std.ByteString* place = target;
        void* memory = target;
        bool constructed = false;
        try
        {
            *(int*)((byte*)target + 20) = 15;
            *(int*)((byte*)target + 16) = 0;
            *(sbyte*)target = 0;
            AssignString(target, value, 0u, uint.MaxValue);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(place, memory);
        }
    }

    /// <summary>
    /// Destroys the node's contents without freeing the node's own memory.
    /// </summary>
    internal static unsafe void DeallocateTreeNode(std.TreeNodeTraits._Node* node)
    {
        DestroyTreeNode(node);
    }

    /// <summary>
    /// Destroys the node's contents and frees the node only when bit 0 of flags is set. For
    /// example, flags 1 destroys and frees, while flags 0 or 2 only destroy. The pointer is
    /// returned in both cases, so after a freeing call it must not be dereferenced.
    /// </summary>
    internal static unsafe void* ReleaseTreeNode(std.TreeNodeTraits._Node* node, uint flags)
    {
        DestroyTreeNode(node);
        if ((flags & 1u) != 0u)
            delete(node);
        return node;
    }

    internal static unsafe std.ByteString* NullStringPtr(std.ByteString* value)
    {
        return null;
    }

    /// <summary>
    /// Frees heap characters when capacity is 16 or more and leaves the string empty and inline. A
    /// second call sees capacity 15 and frees nothing. The allocator argument is not read.
    /// </summary>
    internal static unsafe void DestroyStringAlloc(std.StringAllocator* allocator, std.ByteString* target)
    {
        if (16u <= *(uint*)((byte*)target + 20))
            delete(*(void**)target);
        *(int*)((byte*)target + 20) = 15;
        *(int*)((byte*)target + 16) = 0;
        *(sbyte*)target = 0;
    }

    internal static unsafe void DestroyValueAlloc(std.ValueAllocator* allocator, std.ValueNode* target)
    {
    }

    internal static unsafe std.ValueNode* ForwardValueArgTwo(std.ValueNode* value)
    {
        return value;
    }

    /// <summary>
    /// Performs the same free-and-reset as DestroyStringAlloc; the allocator argument is not read.
    /// </summary>
    internal static unsafe void DestroyStringAt(std.StringAllocator* allocator, std.ByteString* target)
    {
        if (16u <= *(uint*)((byte*)target + 20))
            delete(*(void**)target);
        *(int*)((byte*)target + 20) = 15;
        *(int*)((byte*)target + 16) = 0;
        *(sbyte*)target = 0;
    }

    internal static unsafe void DestroyValueAt(std.ValueAllocator* allocator, std.ValueNode* target)
    {
    }

    /// <summary>
    /// Builds target from source with MoveStringAssign instead of a copy, after the same
    /// empty-inline reset. What source holds afterwards depends on MoveStringAssign. If the move
    /// throws, the placement delete runs as in ConstructStringChecked.
    /// </summary>
    internal static unsafe void ConstructStringMove(std.StringAllocator* allocator, std.ByteString* target, std.ByteString* source)
    {
        if (target == null)
            return;
        std.ByteString* place = target;
        bool constructed = false;
        try
        {
            *(int*)((byte*)target + 20) = 15;
            *(int*)((byte*)target + 16) = 0;
            *(sbyte*)target = 0;
            MoveStringAssign(target, source);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(place, target);
        }
    }

    internal static unsafe std.ValueNode* ForwardValueArgThree(std.ValueNode* value)
    {
        return value;
    }

    /// <summary>
    /// Performs the same free-and-reset as DestroyStringAlloc for a string reached without an
    /// allocator.
    /// </summary>
    internal static unsafe void DestroyStringPtr(std.ByteString* target)
    {
        if (16u <= *(uint*)((byte*)target + 20))
            delete(*(void**)target);
        *(int*)((byte*)target + 20) = 15;
        *(int*)((byte*)target + 16) = 0;
        *(sbyte*)target = 0;
    }

    internal static unsafe void DestroyValuePtr(std.ValueNode* target)
    {
    }

    /// <summary>
    /// Destroys the string in place and also frees the string object when bit 0 of flags is set.
    /// Example: flags 1 frees the heap characters (if capacity was 16 or more) and then target
    /// itself; flags 0 frees only the characters and leaves target usable as an empty string.
    /// </summary>
    internal static unsafe void* ReleaseStringStorage(std.ByteString* target, uint flags)
    {
        if (16u <= *(uint*)((byte*)target + 20))
            delete(*(void**)target);
        *(int*)((byte*)target + 20) = 15;
        *(int*)((byte*)target + 16) = 0;
        *(sbyte*)target = 0;
        if ((flags & 1u) != 0u)
            delete(target);
        return target;
    }

    /// <summary>
    /// Uses the same steps as ConstructStringMove, including the move assignment from value and the
    /// placement delete on failure.
    /// </summary>
    internal static unsafe void ConstructStringFromValue(std.StringAllocator* allocator, std.ByteString* target, std.ByteString* value)
    {
        if (target == null)
            return;
        std.ByteString* place = target;
        bool constructed = false;
        try
        {
            *(int*)((byte*)target + 20) = 15;
            *(int*)((byte*)target + 16) = 0;
            *(sbyte*)target = 0;
            MoveStringAssign(target, value);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(place, target);
        }
    }

    internal static unsafe std.ValueRef* ForwardValueRefArg(std.ValueRef* value)
    {
        return value;
    }

    internal static unsafe std.ValueNode* ForwardValueNode(std.ValueNode* value)
    {
        return value;
    }

    internal static unsafe flowabs.texture_2d* ForwardTexture(flowabs.texture_2d* texture)
    {
        return texture;
    }

    /// <summary>
    /// Marks the record active with 1 at offset 0, asks OpenGL for one new texture name stored at
    /// offset 4, and sets the ints at 8, 12 and 16 to -1. glGenTextures needs an OpenGL context
    /// current on the calling thread, so this must run where that context is bound.
    /// </summary>
    internal static unsafe flowabs.texture_2d.buffer_t* InitTextureBuffer(flowabs.texture_2d.buffer_t* buffer)
    {
        *(int*)buffer = 1;
        glGenTextures(1, (uint*)((byte*)buffer + 4));
        *(int*)((byte*)buffer + 8) = -1;
        *(int*)((byte*)buffer + 12) = -1;
        *(int*)((byte*)buffer + 16) = -1;
        return buffer;
    }

    /// <summary>
    /// Reverses InitTextureBuffer: it clears the active flag, deletes the OpenGL texture, zeroes
    /// the stored name and sets the three ints back to -1. Because the name is zeroed, a second
    /// release passes 0 to glDeleteTextures, which OpenGL ignores.
    /// </summary>
    internal static unsafe void ReleaseTextureBuffer(flowabs.texture_2d.buffer_t* buffer)
    {
        *(int*)buffer = 0;
        uint* textureId = (uint*)((byte*)buffer + 4);
        glDeleteTextures(1, textureId);
        *textureId = 0;
        *(int*)((byte*)buffer + 8) = -1;
        *(int*)((byte*)buffer + 12) = -1;
        *(int*)((byte*)buffer + 16) = -1;
    }

    /// <summary>
    /// Two records are equal when their ints at 12, 16 and 8 all match. The active flag and the
    /// texture name at offset 4 are not compared, so records holding different textures are equal
    /// if those three fields agree. The comparer argument is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TextureBufferEquals(flowabs.buffer_equal_to* comparer, flowabs.texture_2d.buffer_t* x, flowabs.texture_2d.buffer_t* y)
    {
        return *(int*)((byte*)x + 12) == *(int*)((byte*)y + 12)
            && *(int*)((byte*)x + 16) == *(int*)((byte*)y + 16)
            && *(int*)((byte*)x + 8) == *(int*)((byte*)y + 8);
    }

    /// <summary>
    /// Mixes v into seed with the well-known hash_combine step: v, the constant 0x9e3779b9, seed
    /// shifted left 6 and seed shifted right 2 are added, and the sum is XORed with seed. uint
    /// addition wraps. Example: seed 0 and v 5 give 5 + 0x9e3779b9 = 0x9e3779be.
    /// </summary>
    internal static uint CombineHashSeed(uint seed, uint v)
    {
        return (v + 0x9e3779b9u + (seed << 6) + (seed >> 2)) ^ seed;
    }

    /// <summary>
    /// Returns 0 for every record, so all texture buffers hash alike and only the equality test
    /// tells them apart.
    /// </summary>
    internal static unsafe uint HashTextureBuffer(flowabs.buffer_hash* hasher, flowabs.texture_2d.buffer_t* buffer)
    {
        return 0u;
    }

    /// <summary>
    /// Runs the ReleaseTextureBuffer steps, then frees the record itself when bit 0 of flags is
    /// set; in that case the returned pointer must not be used.
    /// </summary>
    internal static unsafe void* ReleaseTextureBufferAt(flowabs.texture_2d.buffer_t* buffer, uint flags)
    {
        *(int*)buffer = 0;
        uint* textureId = (uint*)((byte*)buffer + 4);
        glDeleteTextures(1, textureId);
        *textureId = 0;
        *(int*)((byte*)buffer + 8) = -1;
        *(int*)((byte*)buffer + 12) = -1;
        *(int*)((byte*)buffer + 16) = -1;
        if ((flags & 1u) != 0u)
            delete(buffer);
        return buffer;
    }

    /// <summary>
    /// Treats the handle as the hash table it wraps and destroys that table, then frees the
    /// handle's memory when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* ReleaseHashTableHandle(std.tr1.HashTableHandle* handle, uint flags)
    {
        DestroyHashTable((std.HashTable*)handle);
        if ((flags & 1u) != 0u)
            delete(handle);
        return handle;
    }

    internal static unsafe void ClearHashTableHandle(std.tr1.HashTableHandle* handle)
    {
        DestroyHashTable((std.HashTable*)handle);
    }

    /// <summary>
    /// Looks up keyValue through FindHashNode, which writes the found position into result; result
    /// is returned so the call can be used inside an expression.
    /// </summary>
    internal static unsafe std.HashIterator* FindHashBucket(std.HashTable* table, std.HashIterator* result, flowabs.texture_2d.buffer_t** keyValue)
    {
        FindHashNode(table, result, keyValue);
        return result;
    }

    /// <summary>
    /// An iterator holds a node pointer. The node's value, a pointer to a texture buffer record,
    /// sits 8 bytes into the node, after the two link fields at offsets 0 and 4.
    /// </summary>
    internal static unsafe flowabs.texture_2d.buffer_t** HashKeyPointer(std.HashIterator* iterator)
    {
        return (flowabs.texture_2d.buffer_t**)(*(byte**)iterator + 8);
    }

    /// <summary>
    /// Iterators are compared by the node pointer they hold, not by the values those nodes contain.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HashIteratorNotEqual(std.HashIterator* left, std.HashIterator* right)
    {
        return *(void**)left != *(void**)right;
    }

    /// <summary>
    /// Does not read keyValue and applies the HashBucketFor fold to a hash of 0. Whenever the
    /// bucket count at table + 36 is nonzero, the result is bucket 0.
    /// </summary>
    internal static unsafe uint HashBucketIndex(std.HashTable* table, flowabs.texture_2d.buffer_t** keyValue)
    {
        int bucket = 0;
        if (*(uint*)((byte*)table + 36) <= 0u)
            bucket = -1 - (int)(*(uint*)((byte*)table + 32) >> 1);
        return (uint)bucket;
    }

    internal static unsafe flowabs.texture_2d.buffer_t** ForwardKeyValuePtr(flowabs.texture_2d.buffer_t** value)
    {
        return value;
    }

    internal static unsafe std.AllocatorRef* ForwardAllocatorRef(std.AllocatorRef* allocator)
    {
        return allocator;
    }

    internal static unsafe std.HashKeyComparer* ForwardComparerRef(std.HashKeyComparer* comparer)
    {
        return comparer;
    }

    /// <summary>
    /// Copies the list's first pointer into result, giving an iterator positioned at the list's
    /// head node.
    /// </summary>
    internal static unsafe std.NodeIterator* CopyNodeLink(std.ListBase* list, std.NodeIterator* result)
    {
        *(void**)result = *(void**)list;
        return result;
    }

    /// <summary>
    /// Returns the link field at offset 0 of the node.
    /// </summary>
    internal static unsafe std.ListAllocator._Node** NodeLinkPointer(std.ListAllocator._Node* node)
    {
        return (std.ListAllocator._Node**)node;
    }

    /// <summary>
    /// Returns the value slot at node + 8, which stores a pointer to a texture buffer record.
    /// </summary>
    internal static unsafe flowabs.texture_2d.buffer_t** NodeValuePointer(std.ListAllocator._Node* node)
    {
        return (flowabs.texture_2d.buffer_t**)((byte*)node + 8);
    }

    /// <summary>
    /// Releases the vector's storage and zeroes its first, last and end pointers. OrphanAll is
    /// called on the vector while its block is still allocated, and only then is the block deleted.
    /// A vector whose first pointer is null skips both steps and is only zeroed, so a second clear
    /// frees nothing.
    /// </summary>
    internal static unsafe void ClearVector(std.Vector* vector)
    {
        if (*(void**)vector != null)
        {
            OrphanAll((std._Container_base0*)vector);
            delete(*(void**)vector);
        }
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HashIteratorEquals(std.HashIterator* left, std.HashIterator* right)
    {
        return *(void**)left == *(void**)right;
    }

    /// <summary>
    /// The bucket array at table + 16 holds two 4-byte iterators per bucket, so bucket b starts b *
    /// 8 bytes in. This returns the first of the pair, and BucketSecondIterator returns the one 4
    /// bytes later. Example: bucket 3 begins 24 bytes into the array. The bucket is not checked
    /// against the bucket count.
    /// </summary>
    internal static unsafe std.HashIterator* BucketFirstIterator(std.HashTable* table, uint bucket)
    {
        return (std.HashIterator*)(*(byte**)((byte*)table + 16) + bucket * 8u);
    }

    internal static unsafe std.HashIterator* BucketSecondIterator(std.HashTable* table, uint bucket)
    {
        return (std.HashIterator*)(*(byte**)((byte*)table + 16) + bucket * 8u + 4);
    }

    /// <summary>
    /// Returns 0 for every key, matching HashTextureBuffer, so all texture keys share one hash
    /// value.
    /// </summary>
    internal static unsafe uint HashKeyHash(std.HashKeyComparer* comparer, flowabs.texture_2d.buffer_t** keyValue)
    {
        return 0u;
    }

    /// <summary>
    /// Dereferences both stored pointers and negates the TextureBufferEquals test. It returns true
    /// when any of the ints at 12, 16 or 8 differ. Both pointers must refer to live records.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TextureKeysDiffer(std.HashKeyComparer* comparer, flowabs.texture_2d.buffer_t** keyValue1, flowabs.texture_2d.buffer_t** keyValue2)
    {
        flowabs.texture_2d.buffer_t* second = *keyValue2;
        flowabs.texture_2d.buffer_t* first = *keyValue1;
        bool same = *(int*)((byte*)first + 12) == *(int*)((byte*)second + 12)
            && *(int*)((byte*)first + 16) == *(int*)((byte*)second + 16)
            && *(int*)((byte*)first + 8) == *(int*)((byte*)second + 8);
        return !same;
    }

    /// <summary>
    /// Frees the block whose pointer is stored at the start of list.
    /// </summary>
    internal static unsafe void DeleteNodeKey(std.ListHead* list)
    {
        delete(*(void**)list);
    }

    /// <summary>
    /// Returns the second link field at node + 4, next to the link at offset 0 that NodeLinkPointer
    /// returns.
    /// </summary>
    internal static unsafe std.ListAllocator._Node** NodeNextPointer(std.ListAllocator._Node* node)
    {
        return (std.ListAllocator._Node**)((byte*)node + 4);
    }

    /// <summary>
    /// Frees node; count is not read, so the whole block that starts at node is freed in one call.
    /// </summary>
    internal static unsafe void DeallocateHashNode(std.ListNodeAllocator* allocator, std.ListAllocator._Node* node, uint count)
    {
        delete(node);
    }

    /// <summary>
    /// Zeroes first, last and end, giving an empty vector that ClearVector and ResetVector treat as
    /// having no storage to free.
    /// </summary>
    internal static unsafe std.Vector* InitVector(std.Vector* vector, std.VectorAllocator* allocator)
    {
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
        return vector;
    }

    /// <summary>
    /// Uses the same steps as ClearVector: OrphanAll and delete only when storage exists, then all
    /// three pointers are zeroed.
    /// </summary>
    internal static unsafe void ResetVector(std.Vector* vector)
    {
        if (*(void**)vector != null)
        {
            OrphanAll((std._Container_base0*)vector);
            delete(*(void**)vector);
        }
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
    }

    internal static unsafe void NoopVectorIteratorBase(std.VectorIteratorBase* iteratorBase)
    {
    }

    /// <summary>
    /// Returns the node pointer that a list iterator keeps in its first field.
    /// </summary>
    internal static unsafe std.ListAllocator._Node* NodeFromListIterator(std.ListIterator* iterator)
    {
        return *(std.ListAllocator._Node**)iterator;
    }

    internal static unsafe std.NodeIterator* InitNodeIterator(std.NodeIterator* iterator, std.ListAllocator._Node* node, std.ListHead* list)
    {
        *(std.ListAllocator._Node**)iterator = node;
        return iterator;
    }

    internal static unsafe std.AllocatorRef* AssignAllocatorRef(std.AllocatorRef* target, std.AllocatorRef* source)
    {
        return target;
    }

    /// <summary>
    /// Returns the address of the element at position in the 4-byte element array; nothing checks
    /// position against VectorSize, so callers must keep it below that size.
    /// </summary>
    internal static unsafe std.HashIterator* VectorAt(std.Vector* vector, uint position)
    {
        return (std.HashIterator*)(*(byte**)vector + position * 4u);
    }

    /// <summary>
    /// Replaces the vector's contents with count copies of *value through AssignVectorCount.
    /// </summary>
    internal static unsafe void FillVector(std.Vector* vector, uint count, std.HashIterator* value)
    {
        AssignVectorCount(vector, count, value);
    }

    internal static unsafe void RangeAssignVector(std.Vector* vector, std.HashIterator* first, std.HashIterator* last)
    {
    }

    internal static unsafe std.VectorIteratorBase* InitVectorIteratorBase(std.VectorIteratorBase* iteratorBase, std.VectorAllocator* allocator)
    {
        *(int*)iteratorBase = 0;
        *(int*)((byte*)iteratorBase + 4) = 0;
        *(int*)((byte*)iteratorBase + 8) = 0;
        return iteratorBase;
    }

    internal static unsafe std.VectorAllocator* AssignVectorAllocator(std.VectorAllocator* target, std.VectorAllocator* source)
    {
        return target;
    }

    internal static unsafe void DeallocateVectorNode(std.VectorAllocator* allocator, std.HashIterator* pointer, uint count)
    {
        delete(pointer);
    }

    internal static unsafe std.HashIterator* InitHashIteratorAt(std.HashIterator* iterator, std.ListAllocator._Node* node, std.ListHead* list)
    {
        *(std.ListAllocator._Node**)iterator = node;
        return iterator;
    }

    internal static unsafe std.ListAllocator* ListAllocatorRef(std.ListAllocator* listAllocator, std.AllocatorRef* allocator)
    {
        return listAllocator;
    }

    /// <summary>
    /// Allocates room for count list nodes through AllocateListNodeArray; the allocator argument is
    /// not read.
    /// </summary>
    internal static unsafe std.ListAllocator._Node* AllocateListNodes(std.ListNodeAllocator* allocator, uint count)
    {
        return AllocateListNodeArray(count, null);
    }

    internal static unsafe std.ListIterator* InitListIterator(std.ListIterator* iterator, std.ListAllocator._Node* node, std.ListHead* list)
    {
        *(std.ListAllocator._Node**)iterator = node;
        return iterator;
    }

    /// <summary>
    /// Returns the vector's begin position, copied from the first pointer at offset 0.
    /// </summary>
    internal static unsafe std.ListIteratorBase* CopyVectorBegin(std.Vector* vector, std.ListIteratorBase* result)
    {
        *(void**)result = *(void**)vector;
        return result;
    }

    /// <summary>
    /// Returns the vector's end position, copied from the last pointer at offset 4, which marks one
    /// past the last element.
    /// </summary>
    internal static unsafe std.ListIteratorBase* CopyVectorEnd(std.Vector* vector, std.ListIteratorBase* result)
    {
        *(void**)result = *(void**)((byte*)vector + 4);
        return result;
    }

    /// <summary>
    /// Inserts count copies of *value before where through InsertVectorFill.
    /// </summary>
    internal static unsafe void InsertVectorCount(std.Vector* vector, std.VectorIterator where, uint count, std.HashIterator* value)
    {
        InsertVectorFill(vector, where, count, value);
    }

    internal static unsafe std.ListIteratorBase* InitVectorIterator(std.ListIteratorBase* iterator, std.HashIterator* position, std._Container_base0* owner)
    {
        *(std.HashIterator**)iterator = position;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VectorIteratorsDiffer(std.VectorIterator* left, std.VectorIterator* right)
    {
        return *(void**)left != *(void**)right;
    }

    /// <summary>
    /// Counts the 4-byte slots between first and end. Example: first at 0x1000 and end at 0x1020
    /// differ by 0x20, and 0x20 &gt;&gt; 2 = 8.
    /// </summary>
    internal static unsafe uint VectorCapacity(std.Vector* vector)
    {
        return (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) >> 2);
    }

    /// <summary>
    /// Counts the 4-byte elements between first and last; an empty vector with both pointers zero
    /// gives 0.
    /// </summary>
    internal static unsafe uint VectorSize(std.Vector* vector)
    {
        return (uint)((*(int*)((byte*)vector + 4) - *(int*)vector) >> 2);
    }

    internal static unsafe uint VectorMaxSize(std.Vector* vector)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Proposes a new capacity of one and a half times the current capacity, but never less than
    /// count. If adding half would pass the 1073741823-element limit, the grown value becomes 0 and
    /// count is used instead. Example: capacity 8 gives half 4 and grown 12, so count 10 yields 12
    /// and count 20 yields 20. Capacity 0 yields count.
    /// </summary>
    internal static unsafe uint GrowVectorCapacity(std.Vector* vector, uint count)
    {
        uint capacity = (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) >> 2);
        uint half = capacity >> 1;
        uint grown = 1073741823u - half < capacity ? 0u : half + capacity;
        return grown < count ? count : grown;
    }

    /// <summary>
    /// Fills count slots starting at position with *value, using the allocator stored at vector +
    /// 12, and returns the slot just past them (position + count * 4 bytes). The method does no
    /// growth, so the slots must already be allocated.
    /// </summary>
    internal static unsafe std.HashIterator* InsertVectorRange(std.Vector* vector, std.HashIterator* position, uint count, std.HashIterator* value)
    {
        FillVectorTagged(position, count, value, (std.VectorAllocator*)((byte*)vector + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
        return (std.HashIterator*)((byte*)position + count * 4u);
    }

    internal static unsafe void NoopRangeInsert(std.Vector* vector, std.HashIterator* first, std.HashIterator* last)
    {
    }

    /// <summary>
    /// Allocates an array of count 4-byte elements through AllocateVectorArray; the allocator
    /// argument is not read.
    /// </summary>
    internal static unsafe std.HashIterator* AllocateVector(std.VectorAllocator* allocator, uint count)
    {
        return AllocateVectorArray(count, null);
    }

    internal static unsafe std.VectorIterator* InitVectorIteratorPos(std.VectorIterator* iterator, std.HashIterator* position, std._Container_base0* owner)
    {
        *(std.HashIterator**)iterator = position;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VectorIteratorSame(std.VectorIterator* left, std.VectorIterator* right)
    {
        return *(void**)left == *(void**)right;
    }

    internal static unsafe uint VectorMaxSizeAlloc(std.VectorAllocator* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe void NoopIteratorAssign(std.VectorIterator* target, std.VectorIterator* source)
    {
    }

    internal static unsafe std.VectorAllocator* VectorAllocatorCast(std.VectorAllocator* target, std.AllocatorRef* source)
    {
        return target;
    }

    internal static unsafe void NoopDeallocateListNode(std.ListNodeAllocator* allocator, std.ListAllocator._Node* target)
    {
    }

    internal static unsafe void DestroyVectorRange(std.HashIterator* first, std.HashIterator* last, std.VectorAllocator* allocator)
    {
    }

    internal static unsafe std.ListNodeAllocator* ListNodeAllocatorCast(std.ListNodeAllocator* target, std.AllocatorRef* source)
    {
        return target;
    }

    internal static unsafe std.HashIterator* ForwardIteratorValue(std.HashIterator* value)
    {
        return value;
    }

    /// <summary>
    /// Copies [first, last) to position using the allocator at vector + 12 and returns the result
    /// of CopyVectorRangeTagged, the slot after the last one copied.
    /// </summary>
    internal static unsafe std.HashIterator* InsertVectorRangeAt(std.Vector* vector, std.HashIterator* first, std.HashIterator* last, std.HashIterator* position)
    {
        return CopyVectorRangeTagged(first, last, position, (std.VectorAllocator*)((byte*)vector + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std.HashIterator* ForwardIteratorPointer(std.HashIterator* value)
    {
        return value;
    }

    /// <summary>
    /// Fills count slots from first with *value through FillVectorTagged, the same path
    /// InsertVectorRange uses.
    /// </summary>
    internal static unsafe void FillVectorRange(std.HashIterator* first, uint count, std.HashIterator* value, std.VectorAllocator* allocator)
    {
        FillVectorTagged(first, count, value, allocator, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe void NoopDeallocateNode(std.ListNodeAllocator* allocator, std.ListAllocator._Node* node)
    {
    }

    internal static unsafe flowabs.texture_2d.buffer_t** ForwardKeyValueArg(flowabs.texture_2d.buffer_t** value)
    {
        return value;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag HashIteratorTag(std.HashIterator* first, std.HashIterator* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe void DestroyVectorRangeTagged(std.HashIterator* first, std.HashIterator* last, std.VectorAllocator* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Copies [first, last) into dest through CopyVectorRangeTagged with the non-scalar pointer
    /// tag.
    /// </summary>
    internal static unsafe std.HashIterator* CopyVectorRangeTo(std.HashIterator* first, std.HashIterator* last, std.HashIterator* dest, std.VectorAllocator* allocator)
    {
        return CopyVectorRangeTagged(first, last, dest, allocator, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std.HashIterator* ForwardSourceIterator(std.HashIterator* source)
    {
        return source;
    }

    internal static unsafe std.HashIterator* NullIteratorPtr(std.HashIterator* value)
    {
        return null;
    }

    internal static unsafe void NoopListNode(std.ListAllocator._Node* node)
    {
    }

    /// <summary>
    /// Like HashKeyPointer, returns the texture buffer pointer slot 8 bytes into the node that the
    /// iterator points to.
    /// </summary>
    internal static unsafe flowabs.texture_2d.buffer_t** NodeValueAt(std.NodeIterator* iterator)
    {
        return (flowabs.texture_2d.buffer_t**)(*(byte**)iterator + 8);
    }

    internal static unsafe uint HashBucketCount(std.HashTable* table)
    {
        return *(uint*)((byte*)table + 36);
    }

    /// <summary>
    /// Divides the element count at offset 8 by the bucket count at offset 36 in floating point.
    /// Example: 12 elements over 8 buckets give 1.5. With 0 buckets the division gives infinity, or
    /// NaN when the count is also 0.
    /// </summary>
    internal static unsafe float HashLoadFactor(std.HashTable* table)
    {
        return (float)*(uint*)((byte*)table + 8) / (float)*(uint*)((byte*)table + 36);
    }

    internal static unsafe float HashMaxLoadFactor(std.HashTable* table)
    {
        // Reads the maximum load factor stored as a float at offset 40 and returns it as stored.
        return *(float*)((byte*)table + 40);
    }

    internal static unsafe uint HashTableSize(std.HashTable* table)
    {
        return *(uint*)((byte*)table + 8);
    }

    internal static unsafe uint ListMaxSize(std.ListBase* list)
    {
        return 1073741823u;
    }

    internal static unsafe uint ListMaxSizeAlloc(std.AllocatorRef* allocator)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Reads the element count kept at list + 4.
    /// </summary>
    internal static unsafe uint ListCountField(std.ListBase* list)
    {
        return *(uint*)((byte*)list + 4);
    }

    internal static unsafe void NoopConstructVector(std.VectorAllocator* allocator, std.HashIterator* target)
    {
    }

    internal static unsafe std.HashIterator* ForwardIteratorArg(std.HashIterator* value)
    {
        return value;
    }

    internal static unsafe void NoopVectorPtr(std.VectorAllocator* allocator, std.HashIterator* pointer)
    {
    }

    internal static unsafe std.HashIterator* ForwardIteratorSelf(std.HashIterator* value)
    {
        return value;
    }

    internal static unsafe std.HashIterator* ForwardIteratorThis(std.HashIterator* value)
    {
        return value;
    }

    internal static unsafe void NoopIteratorPtr(std.HashIterator* pointer)
    {
    }

    internal static unsafe std.HashIterator* ForwardIteratorAlt(std.HashIterator* value)
    {
        return value;
    }

    internal static unsafe flowabs.texture_2d.buffer_t** ForwardKeyValuePtrArg(flowabs.texture_2d.buffer_t** value)
    {
        return value;
    }

    /// <summary>
    /// Copies the texture buffer pointer from source into target. Only the pointer is copied, so
    /// both slots refer to the same record. A null target does nothing. The pointer copy is a
    /// single assignment, so in practice constructed is always set before the finally block.
    /// </summary>
    internal static unsafe void ConstructKeyValue(std.AllocatorRef* allocator, flowabs.texture_2d.buffer_t** target, flowabs.texture_2d.buffer_t** source)
    {
        if (target == null)
            return;
        flowabs.texture_2d.buffer_t** place = target;
        bool constructed = false;
        try
        {
            *target = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(place, target);
        }
    }

    /// <summary>
    /// Uses the same pointer copy as ConstructKeyValue, reading from value instead of source.
    /// </summary>
    internal static unsafe void ConstructKeyValueAt(std.AllocatorRef* allocator, flowabs.texture_2d.buffer_t** target, flowabs.texture_2d.buffer_t** value)
    {
        if (target == null)
            return;
        flowabs.texture_2d.buffer_t** place = target;
        bool constructed = false;
        try
        {
            *target = *value;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(place, target);
        }
    }

    internal static void NoopInitialize()
    {
    }

    internal static unsafe void NoopGlslProgram(flowabs.glsl_program* program)
    {
    }

    /// <summary>
    /// Copies the pointer at map + 4 into result as the iterator at which element traversal starts.
    /// </summary>
    internal static unsafe std.ElementPtr* BeginHashIterator(std.HashMap* map, std.ElementPtr* result)
    {
        *(void**)result = *(void**)((byte*)map + 4);
        return result;
    }

    /// <summary>
    /// Inserts the key through InsertHashNode, which writes the resulting element position into
    /// result; result is also returned.
    /// </summary>
    internal static unsafe std.ElementPtr* InsertHashPair(std.HashMap* map, std.ElementPtr* result, std.ByteString* keyValue)
    {
        InsertHashNode(map, result, keyValue);
        return result;
    }

    /// <summary>
    /// The key string sits 8 bytes into the node that the element iterator points to.
    /// </summary>
    internal static unsafe std.KeyString* NodeValuesPtr(std.ElementPtr* element)
    {
        return (std.KeyString*)(*(byte**)element + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HashNodeNotEqual(std.HashNodeIterator* left, std.HashNodeIterator* right)
    {
        return *(void**)left != *(void**)right;
    }

    /// <summary>
    /// Performs the same heap-or-inline free and reset as DestroyStringPtr, reading capacity
    /// through one pointer that is then reused to write 15.
    /// </summary>
    internal static unsafe void DestroyKeyString(std.KeyString* key)
    {
        int* capacity = (int*)((byte*)key + 20);
        if (16u <= (uint)*capacity)
            delete(*(void**)key);
        *capacity = 15;
        *(int*)((byte*)key + 16) = 0;
        *(sbyte*)key = 0;
    }

    /// <summary>
    /// Performs the same free and reset as DestroyKeyString, applied to a value string.
    /// </summary>
    internal static unsafe void DestroyValueString(std.ValueString* value)
    {
        int* capacity = (int*)((byte*)value + 20);
        if (16u <= (uint)*capacity)
            delete(*(void**)value);
        *capacity = 15;
        *(int*)((byte*)value + 16) = 0;
        *(sbyte*)value = 0;
    }

    internal static unsafe std.AllocatorRef2* ForwardHashAllocator(std.AllocatorRef2* allocator)
    {
        return allocator;
    }

    internal static unsafe std.HashTraits* ForwardHashTraits(std.HashTraits* traits)
    {
        return traits;
    }

    /// <summary>
    /// Copies the first pointer of blocks into result as a node iterator.
    /// </summary>
    internal static unsafe std.ElementPtr* ReadNodeLink(std.BlockVector* blocks, std.ElementPtr* result)
    {
        *(void**)result = *(void**)blocks;
        return result;
    }

    internal static unsafe std.KeyString* NodeValueAtIterator(std.ElementPtr* element)
    {
        return (std.KeyString*)(*(byte**)element + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HashNodeEqualTo(std.HashNodeIterator* left, std.HashNodeIterator* right)
    {
        return *(void**)left == *(void**)right;
    }

    /// <summary>
    /// Masks the string hash with the mask at map + 32. A masked value at or past the bucket count
    /// at map + 36 is moved down by mask / 2 + 1, which the wrapping uint addition achieves.
    /// Example: mask 7, count 6 and masked hash 6 give 0xFFFFFFFF - 3 + 6, which wraps to 2.
    /// </summary>
    internal static unsafe uint HashBucketFor(std.HashMap* map, std.ByteString* keyValue)
    {
        uint mask = *(uint*)((byte*)map + 32);
        uint bucket = HashString((std.HashBase*)map, keyValue) & mask;
        if (*(uint*)((byte*)map + 36) <= bucket)
            bucket = uint.MaxValue - (mask >> 1) + bucket;
        return bucket;
    }

    /// <summary>
    /// Takes right's characters from its heap pointer when its capacity is 16 or more, and from its
    /// inline buffer otherwise. It then compares all of left's length against them with CompareTo,
    /// and any nonzero result means the keys differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringKeysDiffer(std.HashTraits* traits, std.ByteString* keyValue1, std.ByteString* keyValue2)
    {
        sbyte* rightChars;
        uint rightSize = *(uint*)((byte*)keyValue2 + 16);
        if (16u <= *(uint*)((byte*)keyValue2 + 20))
            rightChars = *(sbyte**)keyValue2;
        else
            rightChars = (sbyte*)keyValue2;
        return CompareTo(keyValue1, 0u, *(uint*)((byte*)keyValue1 + 16), rightChars, rightSize) != 0;
    }

    /// <summary>
    /// Zeroes the three storage pointers so that ResetHashMap later finds nothing to free.
    /// </summary>
    internal static unsafe std.HashMapStorage* InitHashMapStorage(std.HashMapStorage* storage, std.Allocator* allocator)
    {
        *(int*)storage = 0;
        *(int*)((byte*)storage + 4) = 0;
        *(int*)((byte*)storage + 8) = 0;
        return storage;
    }

    /// <summary>
    /// Frees the storage block after OrphanAll, as ClearVector does, then zeroes the three
    /// pointers; null storage is only zeroed.
    /// </summary>
    internal static unsafe void ResetHashMap(std.HashMapStorage* storage)
    {
        if (*(void**)storage != null)
        {
            OrphanAll((std._Container_base0*)storage);
            delete(*(void**)storage);
        }
        *(int*)storage = 0;
        *(int*)((byte*)storage + 4) = 0;
        *(int*)((byte*)storage + 8) = 0;
    }

    internal static unsafe std.ElementPtr* InitNodeIteratorAtList(std.ElementPtr* element, std.HashNode._Node* node, std.HashNodeAllocator* list)
    {
        *(std.HashNode._Node**)element = node;
        return element;
    }

    internal static unsafe std.KeyString* NodeValuePtr(std.HashNodeIterator* iterator)
    {
        return (std.KeyString*)(*(byte**)iterator + 8);
    }

    internal static unsafe std.AllocatorRef2* AssignAllocatorRef2(std.AllocatorRef2* target, std.AllocatorRef2* source)
    {
        return target;
    }

    /// <summary>
    /// Uses the pair-per-bucket layout of BucketFirstIterator, with the bucket array at map + 16
    /// and 8 bytes per bucket.
    /// </summary>
    internal static unsafe std.ElementPtr* BucketHead(std.HashMap* map, uint bucket)
    {
        return (std.ElementPtr*)(*(byte**)((byte*)map + 16) + bucket * 8u);
    }

    internal static unsafe std.ElementPtr* BucketHeadNext(std.HashMap* map, uint bucket)
    {
        return (std.ElementPtr*)(*(byte**)((byte*)map + 16) + bucket * 8u + 4);
    }

    /// <summary>
    /// Hashes the key with HashString, treating traits as the hash base. HashBucketFor then masks
    /// this value to pick a bucket.
    /// </summary>
    internal static unsafe uint HashKeyOf(std.HashTraits* traits, std.ByteString* keyValue)
    {
        return HashString((std.HashBase*)traits, keyValue);
    }

    /// <summary>
    /// Mirrors StringKeysDiffer, with the same inline-or-heap choice for right; it returns true
    /// only when CompareTo returns 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KeyStringsEqual(std.HashKeyEquality* equality, std.ByteString* left, std.ByteString* right)
    {
        sbyte* rightChars;
        uint rightSize = *(uint*)((byte*)right + 16);
        if (16u <= *(uint*)((byte*)right + 20))
            rightChars = *(sbyte**)right;
        else
            rightChars = (sbyte*)right;
        return CompareTo(left, 0u, *(uint*)((byte*)left + 16), rightChars, rightSize) == 0;
    }

    /// <summary>
    /// Clears the table through TidyHashTable.
    /// </summary>
    internal static unsafe void ClearHashTable(std.BlockVector* blocks)
    {
        TidyHashTable(blocks);
    }

    /// <summary>
    /// Frees the block whose pointer is stored at the start of slot.
    /// </summary>
    internal static unsafe void DeallocateSlot(std.HashNodeAllocator* slot)
    {
        delete(*(void**)slot);
    }

    /// <summary>
    /// Returns the key string stored 8 bytes into the node, after its two link fields.
    /// </summary>
    internal static unsafe std.KeyString* NodeValueOffset(std.HashNode._Node* node)
    {
        return (std.KeyString*)((byte*)node + 8);
    }

    /// <summary>
    /// Replaces the storage contents with count copies of *value through AssignHashMapCount.
    /// </summary>
    internal static unsafe void InsertHashCount(std.HashMapStorage* storage, uint count, std.ElementPtr* value)
    {
        AssignHashMapCount(storage, count, value);
    }

    /// <summary>
    /// Uses the same free-then-zero steps as ResetHashMap.
    /// </summary>
    internal static unsafe void ResetHashMapStorage(std.HashMapStorage* storage)
    {
        if (*(void**)storage != null)
        {
            OrphanAll((std._Container_base0*)storage);
            delete(*(void**)storage);
        }
        *(int*)storage = 0;
        *(int*)((byte*)storage + 4) = 0;
        *(int*)((byte*)storage + 8) = 0;
    }

    /// <summary>
    /// Zeroes the three pointers of the set, leaving it empty with no storage.
    /// </summary>
    internal static unsafe std.HashSet* InitHashSet(std.HashSet* set, std.Allocator* allocator)
    {
        *(int*)set = 0;
        *(int*)((byte*)set + 4) = 0;
        *(int*)((byte*)set + 8) = 0;
        return set;
    }

    internal static unsafe void NoopHashSet(std.HashSet* set)
    {
    }

    internal static unsafe std.Allocator* AssignHashAllocator(std.Allocator* target, std.Allocator* source)
    {
        return target;
    }

    internal static unsafe std.HashNodeIterator* InitHashNodeIterator(std.HashNodeIterator* iterator, std.HashNode._Node* node, std.HashNodeAllocator* list)
    {
        *(std.HashNode._Node**)iterator = node;
        return iterator;
    }

    /// <summary>
    /// Returns the link field at offset 0 of a hash node.
    /// </summary>
    internal static unsafe std.HashNode._Node** NodeLinkRoot(std.HashNode._Node* node)
    {
        return (std.HashNode._Node**)node;
    }

    /// <summary>
    /// Returns the link field at node + 4; the node's key string follows at offset 8.
    /// </summary>
    internal static unsafe std.HashNode._Node** NodeLinkNext(std.HashNode._Node* node)
    {
        return (std.HashNode._Node**)((byte*)node + 4);
    }

    internal static unsafe std.HashNode* HashNodeAllocatorRef(std.HashNode* node, std.AllocatorRef2* allocator)
    {
        return node;
    }

    /// <summary>
    /// Frees node; count is not read.
    /// </summary>
    internal static unsafe void FreeHashNode(std.HashNodeDeallocator* allocator, std.HashNode._Node* node, uint count)
    {
        delete(node);
    }

    /// <summary>
    /// Allocates room for count hash nodes through AllocateHashNodeArray; the allocator argument is
    /// not read.
    /// </summary>
    internal static unsafe std.HashNode._Node* AllocateHashNode(std.HashNodeDeallocator* allocator, uint count)
    {
        return AllocateHashNodeArray(count, null);
    }

    /// <summary>
    /// Storage holds 4-byte element pointers starting at its first pointer, so position 5 lies 20
    /// bytes in. position is not checked against the size.
    /// </summary>
    internal static unsafe std.ElementPtr* HashBucketAt(std.HashMapStorage* storage, uint position)
    {
        return (std.ElementPtr*)(*(byte**)storage + position * 4u);
    }
}
