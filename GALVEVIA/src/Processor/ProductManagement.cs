using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GALVEVIA.Processor
{
    /// <summary>
    /// The images of the product under review, loaded from the IMG_FILE paths of its message.
    /// </summary>
    public class ProductManagement
    {
        private static readonly ProductManagement mInstance = new ProductManagement();

        public static ProductManagement Instance
        {
            get
            {
                return mInstance;
            }
        }

        /// <summary>
        /// The loaded images by file name; KeyNames keeps the names in the message's order. With
        /// no product it holds one empty name, so that KeyNames[0] can always be read.
        /// </summary>
        public Dictionary<string, Image> Images { get; } = new Dictionary<string, Image>();

        public List<string> KeyNames { get; private set; } = new List<string> { string.Empty };

        /// <summary>
        /// How many loads are still running.
        /// </summary>
        public long IsProcessing;

        /// <summary>
        /// One slot a file: the exception of a failed load, or null.
        /// </summary>
        public Exception[] result = new Exception[1];

        private readonly object mLock = new object();

        /// <summary>
        /// Clears, then loads each IMG_FILE path (one, or several separated by ',') on a
        /// background task.
        /// </summary>
        public void Create(string message)
        {
            Clear();
            string[] tPaths = message.Parsing("IMG_FILE").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                     .Select(_p => _p.Trim()).ToArray();
            lock (mLock)
            {
                result = new Exception[Math.Max(1, tPaths.Length)];
                KeyNames = tPaths.Length > 0 ? tPaths.Select(Path.GetFileName).ToList() : new List<string> { string.Empty };
            }

            for (int i = 0; i < tPaths.Length; i++)
            {
                int tIndex = i;
                Interlocked.Increment(ref IsProcessing);
                Task.Run(() =>
                {
                    try
                    {
                        // The file is read into memory so that it is not held open.
                        Image tImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(tPaths[tIndex])));
                        lock (mLock)
                        {
                            Images[KeyNames[tIndex]] = tImage;
                        }
                    }
                    catch (Exception e)
                    {
                        result[tIndex] = e;
                    }
                    finally
                    {
                        Interlocked.Decrement(ref IsProcessing);
                    }
                });
            }
        }

        /// <summary>
        /// Disposes and empties the images. The names and results stay: a caller reads the
        /// failure after clearing, and the image views index KeyNames.
        /// </summary>
        public void Clear()
        {
            lock (mLock)
            {
                foreach (Image tImage in Images.Values)
                {
                    tImage.Dispose();
                }
                Images.Clear();
            }
        }
    }
}
