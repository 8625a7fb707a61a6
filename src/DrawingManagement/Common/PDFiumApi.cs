/*
 * Reads page counts and renders page images through the native pdfium library, which is loaded
 * with dlopen and bound to delegate fields by dlsym on the first call. Every public call holds one
 * lock, opens the document, works on it and closes it in finally, so no native handle outlives a
 * call. The lock also covers the one-time Load, which must finish before any other delegate is
 * used. GetPDFPageImage copies the native bitmap's pixels into a managed Bitmap that the caller
 * owns.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace DrawingManagement.Common
{
    /// <summary>
    /// PDFium（libpdfium）による PDF のページ数取得とページ画像の作成
    /// </summary>
    public static class PDFiumApi
    {
        /// <summary>
        /// Serializes the initialized check, Load and every native call, since they all use static
        /// state shared by all callers.
        /// </summary>
        private static readonly object lockObj = new object();
        private static bool initialized;

        /// <summary>
        /// These two libdl calls take the place of a DllImport for pdfium, so the library path can
        /// be chosen at run time.
        /// </summary>
        [DllImport("libdl.so.2")] private static extern IntPtr dlopen(string file, int mode);
        [DllImport("libdl.so.2")] private static extern IntPtr dlsym(IntPtr handle, string name);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void VoidFn();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate IntPtr LoadDocFn(string path, string password);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void PtrFn(IntPtr p);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int IntOfPtrFn(IntPtr p);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate IntPtr PtrOfPtrFn(IntPtr p);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate IntPtr LoadPageFn(IntPtr doc, int index);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate double DoubleOfPtrFn(IntPtr p);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate IntPtr CreateBitmapFn(int width, int height, int alpha);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void FillRectFn(IntPtr bitmap, int left, int top, int width, int height, uint color);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void RenderFn(IntPtr bitmap, IntPtr page, int x, int y, int w, int h, int rotate, int flags);

        private static VoidFn FPDF_InitLibrary;
        private static LoadDocFn FPDF_LoadDocument;
        private static PtrFn FPDF_CloseDocument, FPDF_ClosePage, FPDFBitmap_Destroy;
        private static IntOfPtrFn FPDF_GetPageCount, FPDFBitmap_GetStride;
        private static LoadPageFn FPDF_LoadPage;
        private static DoubleOfPtrFn FPDF_GetPageWidth, FPDF_GetPageHeight;
        private static CreateBitmapFn FPDFBitmap_Create;
        private static FillRectFn FPDFBitmap_FillRect;
        private static PtrOfPtrFn FPDFBitmap_GetBuffer;
        private static RenderFn FPDF_RenderPageBitmap;

        /// <summary>
        /// Looks up a symbol by name and wraps it as delegate type T; Load passes field names
        /// through nameof, so renaming a field changes the exported name that is looked up.
        /// </summary>
        private static T Fn<T>(IntPtr lib, string name) where T : class =>
            Marshal.GetDelegateForFunctionPointer(dlsym(lib, name), typeof(T)) as T;

        /// <summary>
        /// 実行フォルダの libpdfium.so を読み込み、使う関数を取り出す
        /// （アセンブリが別フォルダに写されて実行されても実行フォルダのライブラリを使う）
        /// </summary>
        private static void Load()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libpdfium.so");
            // The library beside the application is tried first; if it is absent, the bare name
            // lets the system loader search its usual paths.
            IntPtr lib = dlopen(File.Exists(path) ? path : "libpdfium.so", 2 /* RTLD_NOW */);
            // A failed load throws before initialized is set, so the next call tries again.
            if (lib == IntPtr.Zero) throw new DllNotFoundException(path);
            FPDF_InitLibrary = Fn<VoidFn>(lib, nameof(FPDF_InitLibrary));
            FPDF_LoadDocument = Fn<LoadDocFn>(lib, nameof(FPDF_LoadDocument));
            FPDF_CloseDocument = Fn<PtrFn>(lib, nameof(FPDF_CloseDocument));
            FPDF_ClosePage = Fn<PtrFn>(lib, nameof(FPDF_ClosePage));
            FPDFBitmap_Destroy = Fn<PtrFn>(lib, nameof(FPDFBitmap_Destroy));
            FPDF_GetPageCount = Fn<IntOfPtrFn>(lib, nameof(FPDF_GetPageCount));
            FPDFBitmap_GetStride = Fn<IntOfPtrFn>(lib, nameof(FPDFBitmap_GetStride));
            FPDF_LoadPage = Fn<LoadPageFn>(lib, nameof(FPDF_LoadPage));
            FPDF_GetPageWidth = Fn<DoubleOfPtrFn>(lib, nameof(FPDF_GetPageWidth));
            FPDF_GetPageHeight = Fn<DoubleOfPtrFn>(lib, nameof(FPDF_GetPageHeight));
            FPDFBitmap_Create = Fn<CreateBitmapFn>(lib, nameof(FPDFBitmap_Create));
            FPDFBitmap_FillRect = Fn<FillRectFn>(lib, nameof(FPDFBitmap_FillRect));
            FPDFBitmap_GetBuffer = Fn<PtrOfPtrFn>(lib, nameof(FPDFBitmap_GetBuffer));
            FPDF_RenderPageBitmap = Fn<RenderFn>(lib, nameof(FPDF_RenderPageBitmap));
            // The library is initialized only after every function is bound.
            FPDF_InitLibrary();
        }

        /// <summary>注釈も描画する</summary>
        private const int FPDF_ANNOT = 0x01;

        private static IntPtr Open(string pdfPath)
        {
            // Must run under lockObj; initialized becomes true only when Load returns without
            // throwing.
            if (!initialized) { Load(); initialized = true; }
            // No password is passed; a document that cannot be opened gives a zero handle.
            return FPDF_LoadDocument(pdfPath, null);
        }

        /// <summary>PDF のページ数。開けない場合は 0。</summary>
        public static int GetMaxPage(string pdfPath)
        {
            lock (lockObj)
            {
                IntPtr doc = Open(pdfPath);
                if (doc == IntPtr.Zero) return 0;
                // The document is closed in finally even when the count call throws.
                try { return FPDF_GetPageCount(doc); }
                finally { FPDF_CloseDocument(doc); }
            }
        }

        /// <summary>
        /// PDF の指定ページ（0 始まり）を白地の画像にする。scale 1.0 で 1pt = 1 ピクセル。開けない場合は null。
        /// </summary>
        public static Image GetPDFPageImage(string pdfPath, int pageIndex, double scale = 1.0)
        {
            lock (lockObj)
            {
                IntPtr doc = Open(pdfPath);
                if (doc == IntPtr.Zero) return null;
                IntPtr page = IntPtr.Zero, bmp = IntPtr.Zero;
                try
                {
                    // An index outside 0 to count-1 returns null, and the finally still closes the
                    // document.
                    if (pageIndex < 0 || pageIndex >= FPDF_GetPageCount(doc)) return null;
                    page = FPDF_LoadPage(doc, pageIndex);
                    if (page == IntPtr.Zero) return null;
                    // Page size in points times scale, rounded and at least 1 pixel: a
                    // 612-point-wide page at scale 1.5 gives 918 pixels.
                    int w = Math.Max(1, (int)Math.Round(FPDF_GetPageWidth(page) * scale));
                    int h = Math.Max(1, (int)Math.Round(FPDF_GetPageHeight(page) * scale));
                    // The bitmap has an alpha channel and is filled before rendering, so anything
                    // the page leaves undrawn keeps the fill colour.
                    bmp = FPDFBitmap_Create(w, h, 1);
                    FPDFBitmap_FillRect(bmp, 0, 0, w, h, 0xFFFFFFFF);
                    // Renders at the origin with no rotation, including annotations.
                    FPDF_RenderPageBitmap(bmp, page, 0, 0, w, h, 0, FPDF_ANNOT);
                    // PDFium の BGRA はそのまま Format32bppArgb の並び
                    int stride = FPDFBitmap_GetStride(bmp);
                    IntPtr src = FPDFBitmap_GetBuffer(bmp);
                    var image = new Bitmap(w, h, PixelFormat.Format32bppArgb);
                    BitmapData data = image.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                    // Holds one row of pixel bytes, 4 per pixel; rows are copied one at a time
                    // because the native stride and the GDI+ stride may have different padding.
                    byte[] row = new byte[w * 4];
                    for (int y = 0; y < h; y++)
                    {
                        Marshal.Copy(src + y * stride, row, 0, row.Length);
                        Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                    }
                    // The Bitmap holds its own copy of the pixels, so it stays valid after the
                    // native bitmap is destroyed; the caller must dispose it.
                    image.UnlockBits(data);
                    return image;
                }
                finally
                {
                    // Native objects are released in reverse order of creation: bitmap, page, then
                    // document.
                    if (bmp != IntPtr.Zero) FPDFBitmap_Destroy(bmp);
                    if (page != IntPtr.Zero) FPDF_ClosePage(page);
                    FPDF_CloseDocument(doc);
                }
            }
        }
    }
}
