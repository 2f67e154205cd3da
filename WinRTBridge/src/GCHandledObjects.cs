/*
 * Keeps a process-wide table that maps objects to long handles, so that they can cross the bridge
 * as plain numbers. Handles live in fixed-size blocks, and each block holds an object array and an
 * int array of reference counts; the int array is pinned so that its address can be handed out.
 * Allocate hands out free ids and FreeHandles takes back slots whose count has dropped to zero or
 * below. FreeAllBlocks tears the whole table down. All state is static, so every instance and
 * every static entry point works on the same table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace WinRTBridge
{
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    [Windows.Foundation.Metadata.Static(typeof(IGCHandledObjectsStatic), 16777216u)]
    public sealed class GCHandledObjects : BridgeInterface.IGCHandledObjects, IStringable
    {
        /// <summary>
        /// Handle h names slot (h - 1) % BlockSize of block (h - 1) / BlockSize; 0 names null.
        /// </summary>
        const int BlockSize = 1024;

        /// <summary>
        /// Slot i of objects and slot i of references describe the same handle, and used counts the
        /// slots whose object is non-null.
        /// </summary>
        sealed class Block
        {
            internal object[] objects = new object[BlockSize];
            internal int[] references = new int[BlockSize];
            /// <summary>
            /// Pins the references array, not the object array, so only the reference counts have a
            /// fixed address.
            /// </summary>
            internal GCHandle pin;
            internal int used;
        }

        /// <summary>
        /// A block's position in this list is its blockId, so blocks are only ever appended until
        /// FreeAllBlocks clears them all.
        /// </summary>
        static List<Block> blocks = new List<Block>();
        /// <summary>
        /// Holds the ids of empty slots; Free pushes ids back here, so ids are reused.
        /// </summary>
        static Stack<long> freeIds = new Stack<long>();

        public GCHandledObjects()
        {
        }

        /// <summary>
        /// Handles are 1-based so that 0 can stand for null; handle 1025 gives block (1024 / 1024)
        /// = 1 and slot 1024 % 1024 = 0.
        /// </summary>
        static int BlockOf(long handleId) { return (int)((handleId - 1) / BlockSize); }
        static int SlotOf(long handleId) { return (int)((handleId - 1) % BlockSize); }

        static long Allocate(object o, int references)
        {
            // A null object gets handle 0 and takes up no slot.
            if (o == null) return 0;
            if (freeIds.Count == 0)
            {
                var block = new Block();
                block.pin = GCHandle.Alloc(block.references, GCHandleType.Pinned);
                blocks.Add(block);
                // Pushes the ids in reverse, so the lowest id comes off the stack first; for the
                // second block this pushes 2048 down to 1025, and the next Pop returns 1025.
                for (int slot = BlockSize - 1; slot >= 0; --slot)
                    freeIds.Push((long)(blocks.Count - 1) * BlockSize + slot + 1);
            }
            long handleId = freeIds.Pop();
            var b = blocks[BlockOf(handleId)];
            int i = SlotOf(handleId);
            b.objects[i] = o;
            b.references[i] = references;
            b.used++;
            return handleId;
        }

        /// <summary>
        /// Only FreeHandles calls this, and it does so once the slot's count has reached zero or
        /// below.
        /// </summary>
        static void Free(int blockId, int slot)
        {
            var b = blocks[blockId];
            b.objects[slot] = null;
            b.references[slot] = 0;
            b.used--;
            freeIds.Push((long)blockId * BlockSize + slot + 1);
        }
        /// <summary>
        /// These statics are also declared in IGCHandledObjectsStatic; both lists must stay in
        /// step.
        /// </summary>
        public static long ArrayToGCHandle([In] object o)
        {
            // The handle names the wrapper, not o; ArrayTools.GetArray unwraps it again.
            return o == null ? 0 : ObjectToGCHandle(new PinnedArrayWrapper(o));
        }

        public static void FreeGCHandledObject([In] long handleId)
        {
            // Only lowers the count; the slot stays filled until the next FreeHandles call sees
            // the count at zero or below.
            if (handleId != 0) blocks[BlockOf(handleId)].references[SlotOf(handleId)]--;
        }

        public static object GCHandleToObject([In] long handleId)
        {
            // Handle 0 maps back to null, which matches Allocate.
            return handleId == 0 ? null : blocks[BlockOf(handleId)].objects[SlotOf(handleId)];
        }

        public static object GCHandleToPinnedArrayObject([In] long handleId)
        {
            var o = GCHandleToObject(handleId);
            // A handle to a plain object gets a new wrapper on each call, and that wrapper is not
            // stored in the table.
            return o as PinnedArrayWrapper ?? (o != null ? new PinnedArrayWrapper(o) : null);
        }
        /// <summary>
        /// ObjectToGCHandleRetain and ObjectToGCHandle both return a handle; the Retain form keeps
        /// a reference that FreeGCHandledObject must release.
        /// </summary>
        public static long ObjectToGCHandleRetain([In] object o) { return Allocate(o, 1); }
        /// <summary>
        /// With a starting count of 0, the handle lives only until the next FreeHandles call,
        /// unless its count is raised before then.
        /// </summary>
        public static long ObjectToGCHandle([In] object o) { return Allocate(o, 0); }
        /// <summary>
        /// Handles are grouped in blocks, and blockId selects one block's reference data.
        /// </summary>
        public long GetPointerToReferences([In] int blockId)
        {
            // The address stays fixed while the pin is held, which lasts until FreeAllBlocks frees
            // it.
            return blocks[blockId].pin.AddrOfPinnedObject().ToInt64();
        }
        /// <summary>
        /// Unboxes, so the call throws unless the handle holds a boxed bool.
        /// </summary>
        public bool ConvertObjectToBool([In] long handleId) { return (bool)GCHandleToObject(handleId); }
        public int BlockCount
        {
            get { return blocks.Count; }
        }
        /// <summary>
        /// A handle made by ObjectToGCHandle is taken back here on the first pass; one made with
        /// Retain stays until FreeGCHandledObject has brought its count down to 0.
        /// </summary>
        public void FreeHandles()
        {
            for (int blockId = 0; blockId < blocks.Count; ++blockId)
                for (int slot = 0; slot < BlockSize; ++slot)
                    if (blocks[blockId].objects[slot] != null && blocks[blockId].references[slot] <= 0)
                        Free(blockId, slot);
        }
        public int AllocatedObjectCount
        {
            get { return blocks.Sum(b => b.used); }
        }
        public void ValidateBlocks()
        {
            for (int blockId = 0; blockId < blocks.Count; ++blockId)
            {
                var b = blocks[blockId];
                if (!b.pin.IsAllocated || b.objects.Count(o => o != null) != b.used)
                    throw new InvalidOperationException("Block " + blockId + " does not match its count of " + b.used + " handles");
            }
            // Each slot is either free or in use, so with two blocks the free ids and the used
            // slots must add up to 2048.
            if (freeIds.Count + AllocatedObjectCount != blocks.Count * BlockSize)
                throw new InvalidOperationException("Free and allocated handles do not add up to the blocks' slots");
        }
        /// <summary>
        /// Checks a handle against the block, slot and reference count the caller expects.
        /// </summary>
        public void ValidateObject([In] long handleId, [In] int blockId, [In] int handleIdInBlock, [In] int referenceCount, [In] int ptrToReferences)
        {
            int block = BlockOf(handleId), slot = SlotOf(handleId);
            // handleId is tested first, because ids of 0 or below would map to block 0 or to a
            // negative slot.
            if (handleId <= 0 || block != blockId || slot != handleIdInBlock || block >= blocks.Count)
                throw new InvalidOperationException("Handle " + handleId + " is not slot " + handleIdInBlock + " of block " + blockId);
            var b = blocks[blockId];
            if (b.objects[slot] == null || b.references[slot] != referenceCount)
                throw new InvalidOperationException("Handle " + handleId + " does not hold " + referenceCount + " references");
            // Only the low 32 bits of the pinned address take part in this comparison.
            if ((int)GetPointerToReferences(blockId) != ptrToReferences)
                throw new InvalidOperationException("Block " + blockId + " keeps its references elsewhere");
        }
        /// <summary>
        /// With checkForLeaks true, blocks still holding handles are reported when freed.
        /// </summary>
        public void FreeAllBlocks([In] bool checkForLeaks)
        {
            // The leaking blocks are gathered before the lists are cleared, so the report can
            // still name them.
            var leaking = Enumerable.Range(0, blocks.Count).Where(i => blocks[i].used > 0).ToList();
            foreach (var b in blocks)
                b.pin.Free();
            blocks.Clear();
            freeIds.Clear();
            // The exception comes only after the pins are freed and the lists are emptied, so the
            // table is empty either way, and any handle issued before this call no longer names
            // its object.
            if (checkForLeaks && leaking.Count > 0)
                throw new InvalidOperationException("Blocks still holding handles: " + string.Join(", ", leaking));
        }
        string IStringable.ToString() { return base.ToString(); }
    }

    [Windows.Foundation.Metadata.Guid(2891057072u, 53174, 20890, 98, 169, 125, 171, 34, 43, 128, 57)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(GCHandledObjects))]
    interface IGCHandledObjectsStatic
    {
        long ArrayToGCHandle([In] object o);
        void FreeGCHandledObject([In] long handleId);
        object GCHandleToObject([In] long handleId);
        object GCHandleToPinnedArrayObject([In] long handleId);
        long ObjectToGCHandleRetain([In] object o);
        long ObjectToGCHandle([In] object o);
    }
}
