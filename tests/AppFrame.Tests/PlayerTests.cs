/*
 * Checks the media player tool against a real video. WriteMovie builds a four-frame AVI through
 * the native stub, passing the path as an MSVC-style string and filling a Mat with one grey level
 * per frame. The constructor loads the file through IoManagerDefault's private Read_Video and
 * wraps the result in MovieItem, the item the HKCMPlayer actions step through. xUnit makes a new
 * instance for each test, so every test gets its own file and movie, and Dispose releases them.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using AppFrame;
using TelriTix;
using Xunit;

namespace AppFrame.Tests
{
    /// <summary>A four-frame MJPG AVI of grey levels 40, 100, 160 and 220, loaded by Read_Video.</summary>
    public unsafe class PlayerTests : IDisposable
    {
        // A movie item whose texture upload is left out: these tests look at the Mats only.
        class MovieItem : HKCMediaItem
        {
            public MovieItem(HKCMedia* media) { mp_Media = media; }
            public override bool Update(int level) { return true; }
        }

        [DllImport("libhkstub.so")] static extern byte* hk_new(uint n);
        [DllImport("libhkstub.so", EntryPoint = "cdg")] static extern void CreateMat(byte* mat, int dims, int* sizes, int type);
        [DllImport("libhkstub.so", EntryPoint = "cda")] static extern void ConstructInputArray(byte* array, byte* mat);
        [DllImport("libhkstub.so", EntryPoint = "glf")] static extern void ConstructVideoWriter(byte* writer);
        [DllImport("libhkstub.so", EntryPoint = "glg")] static extern void DestroyVideoWriter(byte* writer);
        [DllImport("libhkstub.so")] static extern byte hkcv_VideoWriter_open(byte* writer, byte* path, int fourcc, double fps, int w, int h, byte color);
        [DllImport("libhkstub.so")] static extern void hkcv_VideoWriter_write(byte* writer, byte* array);

        /// <summary>
        /// Field initialisers run before the constructor body, so the file exists by the time the
        /// constructor reads it.
        /// </summary>
        readonly string m_Path = WriteMovie();
        readonly HKCAppItem m_AppItem = new HKCAppItem();
        readonly HKCMPlayer m_Player = new HKCMPlayer("Media Player");
        readonly HKCMedia* m_Movie;

        public PlayerTests()
        {
            m_Movie = ReadVideo(m_Path);
            m_AppItem.Item = new MovieItem(m_Movie);
        }

        /// <summary>Writes the four-frame AVI to a new temporary file.</summary>
        internal static string WriteMovie()
        {
            string file = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N") + ".avi");
            // MSVC std::string with its characters in a block of their own, as the stub reads it.
            byte[] name = System.Text.Encoding.UTF8.GetBytes(file);
            // The path string takes 24 bytes: the character pointer at 0, the length at 16 and the
            // capacity at 20, which is never under 16. The writer gets 4 bytes and the Mat a block
            // the size of its header.
            byte* path = hk_new(24), chars = hk_new((uint)name.Length + 1), writer = hk_new(4), mat = hk_new((uint)sizeof(cv.Mat));
            Marshal.Copy(name, 0, (IntPtr)chars, name.Length);
            chars[name.Length] = 0;
            *(long*)path = (long)chars;
            *(uint*)(path + 16) = (uint)name.Length;
            *(uint*)(path + 20) = (uint)Math.Max(name.Length, 16);
            ConstructVideoWriter(writer);
            // Opening must report 1 for 10 fps, 32 x 24 colour frames with the given fourcc, and
            // the frames written below match that size.
            Assert.Equal(1, hkcv_VideoWriter_open(writer, path, 0x47504A4D, 10.0, 32, 24, 1));
            for (int i = 0; i < sizeof(cv.Mat); i++) mat[i] = 0;
            int* sizes = stackalloc int[] { 24, 32 };
            // The header block is zeroed before CreateMat builds a 24-row, 32-column Mat of type
            // 16, which the fill loop treats as three bytes a pixel.
            CreateMat(mat, 2, sizes, 16);
            byte* array = stackalloc byte[16];
            ConstructInputArray(array, mat);
            // Greys 40, 100, 160 and 220 make the four frames; every byte of each frame is set, so
            // frame k has level 40 + 60k.
            for (int grey = 40; grey <= 220; grey += 60)
            {
                for (int i = 0; i < 24 * 32 * 3; i++) ((byte*)*(int*)(mat + 16))[i] = (byte)grey;
                hkcv_VideoWriter_write(writer, array);
            }
            DestroyVideoWriter(writer);
            return file;
        }

        public void Dispose()
        {
            // The movie is released by calling the first entry of the function table its first
            // word points to, with the movie itself as argument; a failed read leaves it null, and
            // this step is then skipped.
            if (m_Movie != null)
                ((delegate*<HKCMedia*, void>)*(IntPtr*)*(int*)m_Movie)(m_Movie);
            m_AppItem.Dispose();
            m_Player.Dispose();
            File.Delete(m_Path);
        }

        static HKCMedia* ReadVideo(string path)
        {
            // Read_Video is private, so it is called by reflection on a fresh manager; the boxed
            // pointer comes back unwrapped and is null when the file cannot be read.
            object media = typeof(IoManagerDefault).GetMethod("Read_Video", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new IoManagerDefault(), new object[] { path });
            return (HKCMedia*)Pointer.Unbox(media);
        }

        // The first pixel of a 32-bit Mat header's data.
        static int Pixel(void* mat) { return *(byte*)*(int*)((byte*)mat + 16); }

        void AssertFrame(int index, int grey)
        {
            // Offset 100 of the movie holds the current frame index. The player's Frame, the
            // movie's own Mat at offset 28 and the item's Data must all agree with it, with a
            // margin of 8 grey levels for JPEG coding loss.
            Assert.Equal(index, *(int*)((byte*)m_Movie + 100));
            Assert.Equal(index, m_Player.MPlyrProp.Frame);
            Assert.InRange(Pixel((byte*)m_Movie + 28), grey - 8, grey + 8);
            Assert.InRange(Pixel(m_AppItem.Data), grey - 8, grey + 8);
        }

        [Fact]
        public void ReadVideo_LoadsAMovieAtFrame0()
        {
            // A fresh load reports the MOVIE type at offset 4, 10 fps at 88, 4 frames at 96 and
            // frame 0 at 100, with a first pixel near 40.
            Assert.Equal((int)HKCAppItem.TYPE.MOVIE, *(int*)((byte*)m_Movie + 4));
            Assert.Equal(10.0, *(double*)((byte*)m_Movie + 88));
            Assert.Equal(4, *(int*)((byte*)m_Movie + 96));
            Assert.Equal(0, *(int*)((byte*)m_Movie + 100));
            Assert.InRange(Pixel((byte*)m_Movie + 28), 32, 48);
            Assert.True(ReadVideo(m_Path + ".missing.avi") == null);
        }

        [Fact]
        public void Actions_ShowTheExpectedFrame()
        {
            // FWD steps one frame forward, END goes to the last frame (3), RWD steps back one and
            // START returns to 0; each action returns true.
            Assert.True(m_Player.Action("FWD", m_AppItem));
            AssertFrame(1, 100);
            Assert.Equal(10.0, m_Player.MPlyrProp.FPS);
            Assert.True(m_Player.Action("END", m_AppItem));
            AssertFrame(3, 220);
            Assert.True(m_Player.Action("RWD", m_AppItem));
            AssertFrame(2, 160);
            Assert.True(m_Player.Action("START", m_AppItem));
            AssertFrame(0, 40);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Fwd_AtTheEnd_StopsOrWrapsWithRepeat(bool repeat)
        {
            // Activate is called first so that Enabled afterwards shows what FWD did at the last
            // frame. Without Repeat the player stays at frame 3 and Enabled is false; with Repeat
            // it wraps to frame 0 and Enabled stays true.
            m_Player.MPlyrProp.Repeat = repeat;
            m_Player.Activate(m_AppItem);
            m_Player.Action("END", m_AppItem);
            Assert.True(m_Player.Action("FWD", m_AppItem));
            Assert.Equal(repeat, m_Player.MPlyrProp.Enabled);
            if (repeat)
                AssertFrame(0, 40);
            else
                AssertFrame(3, 220);
        }
    }
}
