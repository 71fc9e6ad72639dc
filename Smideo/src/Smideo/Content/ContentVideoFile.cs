using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using DexterLib;


namespace Smideo.Content
{
    /// <summary>
    /// Video file.
    /// </summary>
    public class ContentVideoFile : ContentFile 
    {
        List<ContentVideoChunk> m_lstChunks;
        Int32 m_nChunkSize;

        /// <summary>
        /// Get chunks of video. Read-only.
        /// </summary>
        [Browsable(false)]
        [Category("Internal")]
        [ReadOnly(true)]
        [Description("The list of video chunks for video file.")]
        public List<ContentVideoChunk> Chunks { get { return m_lstChunks; } }

        /// <summary>
        /// Get /set chunk size.
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [ReadOnly(false)]
        [Description("Default length in seconds for video chunk.")]
        public Int32 ChunkSize { get { return m_nChunkSize; } set { m_nChunkSize = value; } }

        /// <summary>
        /// Get / set is using audio.
        /// </summary>
        public Boolean UseAudio { get; set; }
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="strFileName">Path to filename.</param>
        /// <param name="nChunkSize">Chunk size.</param>
        public ContentVideoFile(String strFileName, Int32 nChunkSize)
            : base(strFileName, "video")
        {
            this.m_lstChunks = new List<ContentVideoChunk>();

            // A frame taken 3 seconds in is the thumbnail. Any failure falls back to the built-in
            // picture64 image, so a thumbnail always exists.
            try
            {
                this.m_Image = Helpers.VideoFrameGrabber.CaptureImageFromVideo(strFileName,
                    3, new Size(64, 48));
            }
            catch (Exception)
            {
                this.m_Image = null;
            }

            if (this.m_Image == null)
            {
                this.m_Image = Properties.Resources.picture64;
            }

            UseAudio = false;

            this.m_nChunkSize = nChunkSize;
            // The chunks are built only here. Setting ChunkSize later does not rebuild the list.
            this.CreateChunks();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="cf">ContentFile to copy from.</param>
        public ContentVideoFile(ContentVideoFile cf)
            : base(cf)
        {
            this.m_lstChunks = new List<ContentVideoChunk>();
            this.m_Image = new Bitmap(cf.Image);
            this.m_nChunkSize = cf.ChunkSize;
            this.UseAudio = cf.UseAudio;

            // Each chunk is deep-copied, so edits to the copy's chunks leave the source's chunks
            // unchanged.
            foreach (ContentVideoChunk currchunk in cf.Chunks)
            {
                ContentVideoChunk newch = new ContentVideoChunk(currchunk);
                this.m_lstChunks.Add(newch);
            }
        }

        /// <summary>
        /// Creates video file chunks.
        /// </summary>
        private void CreateChunks()
        {
            // Stream length is measured in seconds and is read through the DirectShow media
            // detector; loop positions are whole seconds.
            MediaDet med = new MediaDet(); //it's MediaDetClass since Dexterlib 1.0.0.3
            med.Filename = FileName;

            Chunks.Clear();
            Int32 nStart = 0;

            while (nStart < med.StreamLength)
            {
                ContentVideoChunk cvc = null;

                // The last chunk is shorter than ChunkSize. For example, a 25 s stream with
                // ChunkSize 10 gives chunks of 10, 10 and 5.
                if (nStart + m_nChunkSize > med.StreamLength)
                { // the rest is chunklet
                    cvc = new ContentVideoChunk(FileName, nStart, (int)med.StreamLength - nStart);
                }
                else if (med.StreamLength - nStart - m_nChunkSize < 5)
                {//if remains smaller than 5 sec, merge them in same chunk.
                    cvc = new ContentVideoChunk(FileName, nStart, (int)(med.StreamLength - nStart));
                    // Setting nStart past the end stops the loop after the += below.
                    nStart = (int)med.StreamLength; // ending the loop
                }
                else
                {// standard size
                    cvc = new ContentVideoChunk(FileName, nStart, this.m_nChunkSize);
                }

                Chunks.Add(cvc);
                nStart += this.m_nChunkSize;
            }
            // The detector holds the file open until it is released.
            if (System.Runtime.InteropServices.Marshal.IsComObject(med))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(med);
            }
        }

        /// <summary>
        /// Checks is objects are equalent.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if equal, False otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            ContentVideoFile cf = (ContentVideoFile)obj;
            if (this.ChunkSize != cf.ChunkSize)
            {
                return false;
            }

            if (this.Chunks.Count != cf.Chunks.Count)
            {
                return false;
            }

            for (int i = 0; i < this.Chunks.Count; i++)
            {
                // Uses the overloaded != operator, so chunks are compared by value, in order.
                if (this.Chunks[i] != cf.Chunks[i])
                {
                    return false;
                }
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Return hash code.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
