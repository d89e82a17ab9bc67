/*
 * Copies EXIF metadata from one JPEG into another without re-encoding the image. Tag names in
 * excludeFields are skipped. The output sets of both files are read. Each source directory is
 * merged into the destination directory of the same type, or into a new one, and each copied field
 * replaces any field with the same tag. The result goes to a ".tmp" file beside the destination,
 * which then takes the destination's place. It returns true on completion and false after a logged
 * exception or a failed rename.
 */
using System.Collections.Generic;
using Org.Apache.Sanselan.Formats.Jpeg.ExifRewrite;
using Org.Apache.Sanselan.Formats.Jpeg;
using Org.Apache.Sanselan.Formats.Tiff;
using Org.Apache.Sanselan.Formats.Tiff.Write;
using Java.IO;
using System;
using Org.Apache.Sanselan;
using System.Linq;
using Org.Apache.Sanselan.Common;

namespace Talrolio.Native.Droid
{
    public static class SanselanExtensions
    {
        public static bool CopyExifData(string sourceFilePath, string destFilePath, List<string> excludeFields = null)
        {
            var sourceExifJPEG = new Java.IO.File(sourceFilePath);
            var destExif = new Java.IO.File(destFilePath);
            var destTempPath = destExif.AbsolutePath + ".tmp";
            Java.IO.File tempFileForRewriting = null;

            try
            {
                tempFileForRewriting = new Java.IO.File(destTempPath);
                // Intel byte order is the default used only when the source has no EXIF of its own.
                TiffOutputSet sourceExifSet = GetSanselanOutputSet(sourceExifJPEG, BinaryFileFunctions.InterfaceConsts.ByteOrderIntel);
                // The destination uses the source's byte order when it has no EXIF of its own.
                TiffOutputSet destExifSet = GetSanselanOutputSet(destExif, sourceExifSet.ByteOrder);
                var sourceExifDir = sourceExifSet.Directories;

                for (int i = 0; i < sourceExifDir.Count; i++)
                {
                    var sourceDirectory = ((TiffOutputDirectory)sourceExifDir[i]);
                    // Directories are matched by their type only.
                    var destDirectory = destExifSet.Directories.Cast<TiffOutputDirectory>().FirstOrDefault(d => d.Type == sourceDirectory.Type);
                    var newExifDir = destDirectory ?? new TiffOutputDirectory(sourceDirectory.Type);

                    if (newExifDir != null)
                    {
                        if (destDirectory == null)
                            destExifSet.AddDirectory(newExifDir);
                        var fields = sourceDirectory.Fields;
                        for (int x = 0; x < fields.Count; x++)
                        {
                            TiffOutputField sourceField = (TiffOutputField)fields[x];

                            // Exclusion compares the tag name with no regard to case; a null list
                            // copies every field.
                            if (excludeFields == null || !excludeFields.Any(a => a.Equals(sourceField.TagInfo.Name, StringComparison.OrdinalIgnoreCase)))
                            {
                                // Removing the tag first makes the source value replace the
                                // destination's, rather than sit beside it.
                                newExifDir.RemoveField(sourceField.TagInfo);
                                newExifDir.Add(sourceField);
                            }
                        }
                    }
                }

                // The rewritten JPEG goes to the temporary path, while destExif is still read as
                // the input image.
                using (var tempFileOutputStream = Container.FileStore.OpenWrite(tempFileForRewriting.AbsolutePath))
                {
                    new ExifRewriter().UpdateExifMetadataLossless(destExif, tempFileOutputStream, destExifSet);
                }

                // The original is deleted before the rename, so the temporary file can take its
                // name.
                if (destExif.Delete())
                {
                    if (!tempFileForRewriting.RenameTo(destExif))
                    {
                        // The rewritten image is kept at the temporary path so that it is not lost.
                        tempFileForRewriting = null;
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Container.Track.LogError(ex, string.Empty);
            }
            finally
            {
                // Removes the temporary file after an exception. After a successful rename it no
                // longer exists at this path, so nothing is deleted.
                if (tempFileForRewriting != null)
                {
                    if (tempFileForRewriting.Exists())
                        tempFileForRewriting.Delete();
                }
            }

            return false;
        }

        private static TiffOutputSet GetSanselanOutputSet(Java.IO.File jpegImageFile, int defaultByteOrder)
        {
            TiffOutputSet outputSet = null;
            TiffImageMetadata exif = null;
            // If the file has JPEG metadata with EXIF, that EXIF's output set is returned.
            var metadata = Sanselan.GetMetadata(jpegImageFile);
            var jpegMetadata = (Org.Apache.Sanselan.Formats.Jpeg.JpegImageMetadata)metadata;
            if (jpegMetadata != null)
            {
                exif = jpegMetadata.Exif;
                if (exif != null)
                {
                    outputSet = exif.OutputSet;
                }
            }

            if (outputSet == null)
                outputSet = new TiffOutputSet(exif == null ? defaultByteOrder : exif.Contents.Header.ByteOrder);

            return outputSet;
        }
    }
}
