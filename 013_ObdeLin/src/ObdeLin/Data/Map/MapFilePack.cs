/*
 * Holds the complete byte contents of one map data set so it can travel inside a serializable
 * object and later be written back to disk. The data set is either a shapefile with its index,
 * attribute and optional projection files, or a GDAL raster with optional projection and world
 * files. A pack is filled by the typed constructor or by calling SetShapeData or SetGDALData, each
 * of which reads the companion files from the main file's folder into the private buffers through
 * GetFileData. WriteFileData later writes chosen buffers into a target folder, created on demand,
 * and rebuilds the companion names from the stored main file name. Init sets every buffer to an
 * empty array, and the write paths test the Length of those buffers to decide which files to
 * write.
 */
using System;
using System.IO;
using System.Threading;

namespace ObdeLin.Data.Map
{
    /// <summary>
    /// $BHwIJ$7$?%U%!%$%k7A<0$r1@A0(B$B%U%!%$%kJ]B8$G;H$&%U%!%$%k7A<0$N8^5c$H!"(BShape$B!"(BGDAL(Raster)$B$r=P$9!#(B
    /// </summary>
    [Serializable]
    public class MapFilePack
    {
        /// <summary>
        /// Selects what WriteFileData writes. ShapeAllFile and GDALAllFile request every part of
        /// their kind, and each remaining member names one part. A member only takes effect with
        /// the matching StorageFileType: for example ShapeFile with GDALMainFile writes nothing,
        /// because WriteShapeFile tests only Shape members.
        /// </summary>
        public enum FileClass
        {
            ShapeAllFile = 0,
            GDALAllFile = 1,
            ShapeMainFile = 2,
            ShapeIndexFile = 3,
            ShapeAttrFile = 4,
            ShapeProjFile = 5,
            GDALMainFile = 6,
            GDALProjFile = 7,
            GDALWorldFile = 8,
        }
        /// <summary>
        /// Chooses which loader the typed constructor calls and which writer WriteFileData uses.
        /// The explicit numeric values are what a serialized pack stores for StorageType.
        /// </summary>
        public enum StorageFileType
        {
            ShapeFile = 0,
            GDALFile = 1,
        }
        /// <summary>
        /// ShapeTXT$B%U%!%$%kF1>jFb MainFile.bin$B"*(BMainFile.shp
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private byte[] shapeMainFile;
        /// <summary>
        /// ShapeTXT$B%U%!%$%kF1>jFb FileName.txt "*(B FileName.Ext
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private string shapeMainFileName;
        /// <summary>
        /// ShapeTXT$B%U%!%$%kF1>jFb IndexFile.bin$B"*(BIndexFile.shx
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private byte[] shapeIndexFile;
        /// <summary>
        /// ShapeTXT$B%U%!%$%kF1>jFb AttributeFile.bin$B"*(BAttributeFile.dbf
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private byte[] shapeAttributeFile;
        /// <summary>
        /// ShapeTXT$B%U%!%$%kF1>jFb Projection.bin$B"*(BProjection.Prj
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private byte[] shapeProjectionFile;
        /// <summary>
        /// GDALTiff$B%U%!%$%kF1>jFb FileName.Ext
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private string gdalRasterFileName;
        /// <summary>
        /// GDALTiff$B%U%!%$%kF1>jFb.AxW
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private string gdalWorldFileExt;
        /// <summary>
        /// GDALTiff$B%U%!%$%kF1>jFb MainFile.bin$B"*(BMainFile.tif
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private byte[] gdalRasterFile;
        /// <summary>
        /// GDALTiff$B%U%!%$%kF1>jFb Projection.bin$B"*(BProjection.Prj
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private byte[] gdalProjectionFile;
        /// <summary>
        /// GDALTiff$B%U%!%$%kF1>jFb WorldFile.bin$B"*(BWorldFile.tfw
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private byte[] gdalWorldFile;

        /// <summary>
        /// $B%G%U%)%k%H%3%s%9%H%i%/%?(B
        /// </summary>
        public MapFilePack()
        {
            // Starts as a Shape pack whose buffers are all empty, so writing it straight away
            // produces no files.
            Init();
        }
        /// <summary>
        /// $B%U%!%$%k7A<0$N%3%s%9%H%i%/%?!<(B
        /// </summary>
        /// <param name="fileType">$B%U%!%$%k7A<0(B</param>
        /// <param name="fileName">$B%U%!%$%kL>(B</param>
        public MapFilePack(StorageFileType fileType,string fileName)
        {
            // Init runs first so the buffers of the kind not being loaded stay empty. Any
            // FileNotFoundException or read error from the loader propagates out of the
            // constructor.
            Init();
            // A fileType outside the two members matches no case and leaves the pack exactly as
            // Init left it.
            switch (fileType)
            {
                case StorageFileType.ShapeFile:
                    SetShapeData(fileName);
                    break;
                case StorageFileType.GDALFile:
                    SetGDALData(fileName);
                    break;
            }
        }
      
        /// <summary>
        /// $B%G%9%H%i%/%?(B
        /// </summary>
        ~MapFilePack()
        {

        }



        /// <summary>
        /// $B%U%!%$%k%?%$%W$N3JG<9=B$(B
        /// </summary>
        public StorageFileType StorageType { get; set; }



        #region ShapeFile

        /// <summary>
        /// ShapeTXT$B%U%!%$%kF1>jFb FileName.txt "*(B FileName.Ext
        /// </summary>
        public string ShapeMainFileName
        {
            get
            {
                return shapeMainFileName;
            }
            set
            {
                shapeMainFileName = value;
            }
        }
        /// <summary>
        /// ShapeTXT$B%U%!%$%kF1>jFb MainFile.bin$B"*(BMainFile.shp
        /// </summary>
        public byte[] ShapeMainFile
        {
            get
            {
                return shapeMainFile;
            }
            // The setters store the array as given. The write methods read Length on these
            // buffers, so they must not be set to null.
            set
            {
                shapeMainFile = value;
            }
        }
        /// <summary>
        /// ShapeTXT$B%U%!%$%kF1>jFb IndexFile.bin$B"*(BIndexFile.shx
        /// </summary>
        public byte[] ShapeIndexFile
        {
            get
            {
                return shapeIndexFile;
            }
            set
            {
                shapeIndexFile = value;
            }
        }
        /// <summary>
        /// ShapeTXT$B%U%!%$%kF1>jFb AttributeFile.bin$B"*(BAttributeFile.dbf
        /// </summary>
        public byte[] ShapeAttributeFile
        {
            get
            {
                return shapeAttributeFile;
            }
            set
            {
                shapeAttributeFile = value;
            }
        }
        /// <summary>
        /// ShapeTXT$B%U%!%$%kF1>jFb Projection.bin$B"*(BProjection.Prj
        /// </summary>
        public byte[] ShapeProjectionFile
        {
            get
            {
                return shapeProjectionFile;
            }
            set
            {
                shapeProjectionFile = value;
            }
        }
        #endregion ShapeFile



        #region GDALFile

        /// <summary>
        /// GDALTiff$B%U%!%$%kF1>jFb FileName.Ext
        /// </summary>
        public string GDALRasterFileName
        {
            get
            {
                return gdalRasterFileName;
            }
            set
            {
                // Derives the world-file extension from the second and fourth characters of the
                // raster extension plus "w", without a leading dot. For "map.tif" the extension
                // ".tif" gives "tfw".
                string fileExt = System.IO.Path.GetExtension(value);
                // An extension shorter than four characters, including none, skips the derivation
                // and leaves the previous gdalWorldFileExt unchanged.
                if (fileExt.Length >= 4)
                {
                    gdalWorldFileExt = fileExt.Substring(1, 1) + fileExt.Substring(3, 1) + "w";
                }
                gdalRasterFileName = value;
            }
        }
        /// <summary>
        /// GDALTiff$B%U%!%$%kF1>jFb.AxW
        /// </summary>
        public string GDALWorldFileExt
        {
            get
            {
                return gdalWorldFileExt;
            }
            // Setting this directly overrides the value derived by GDALRasterFileName.
            // WriteGDALFile puts a dot in front of it, so it must be stored without one.
            set
            {
                gdalWorldFileExt = value;
            }
        }
        /// <summary>
        /// GDALTiff$B%U%!%$%kF1>jFb MainFile.bin$B"*(BMainFile.tif
        /// </summary>
        public byte[] GDALRasterFile
        {
            get
            {
                return gdalRasterFile;
            }
            set
            {
                gdalRasterFile = value;
            }
        }
        /// <summary>
        /// GDALTiff$B%U%!%$%kF1>jFb Projection.bin$B"*(BProjection.Prj
        /// </summary>
        public byte[] GDALProjectionFile
        {
            get
            {
                return gdalProjectionFile;
            }
            set
            {
                gdalProjectionFile = value;
            }
        }
        /// <summary>
        /// GDALTiff$B%U%!%$%kF1>jFb WorldFile.bin$B"*(BWorldFile.tfw
        /// </summary>
        public byte[] GDALWorldFile
        {
            get
            {
                return gdalWorldFile;
            }
            set
            {
                gdalWorldFile = value;
            }
        }
        #endregion GDALFile

        /// <summary>
        /// $B=i4|2=$9$k(B
        /// </summary>
        public void Init()
        {
            // Resets the pack to an empty Shape pack: StorageType goes back to ShapeFile even if
            // the pack held raster data.
            StorageType = StorageFileType.ShapeFile;

            this.ShapeMainFileName = "";
            // Empty arrays rather than null keep the Length tests in WriteShapeFile and
            // WriteGDALFile from failing on a pack that was never loaded.
            this.shapeMainFile = new byte[0];
            this.shapeIndexFile = new byte[0];
            this.shapeAttributeFile = new byte[0];
            this.shapeProjectionFile = new byte[0];

            // gdalRasterFileName is assigned as a field, bypassing the extension logic in its
            // setter, and gdalWorldFileExt is cleared separately on the next line.
            this.gdalRasterFileName = "";
            this.gdalWorldFileExt = "";
            this.gdalRasterFile = new byte[0];
            this.gdalProjectionFile = new byte[0];
            this.gdalWorldFile = new byte[0];
        }
        /// <summary>
        /// ShapeDataInfo$B=i4|2=(B ShapeFilePath = ShapeFile name with ext
        /// </summary>
        /// <param name="shapeFileName">ShapeFile name with ext</param>
        public void SetShapeData(string shapeFileName)
        {
            // Companion paths are built from the folder of the given path, a backslash and the
            // base name. For C:\maps\area.shp they are area.shx, area.dbf and area.Prj in C:\maps.
            string dirP = Path.GetDirectoryName(shapeFileName) + @"\";

            string baseName = Path.GetFileNameWithoutExtension(shapeFileName);

            string[] shapeFilele = new string[4];
            shapeFilele[0] = shapeFileName;			// shp
            shapeFilele[1] = dirP + baseName + ".shx";
            shapeFilele[2] = dirP + baseName + ".dbf";
            shapeFilele[3] = dirP + baseName + ".Prj";

            bool fileCheck = false;
            string fileNotFindMessage = "";

            // StorageType and ShapeMainFileName are set before any file is checked, so a missing
            // file still leaves them changed.
            StorageType = StorageFileType.ShapeFile;
            ShapeMainFileName = Path.GetFileName(shapeFileName);

            // The main, index and attribute files are required and are checked in that order, and
            // the first missing one throws FileNotFoundException carrying its path. Buffers loaded
            // before the throw keep their new contents: a missing .dbf leaves the new .shp and
            // .shx bytes in place while the attribute buffer keeps its old value.
            fileCheck = File.Exists(shapeFilele[0]);
            if (fileCheck)
            {
                GetFileData(shapeFilele[0], ref shapeMainFile);
            }
            else
            {
                fileNotFindMessage = shapeFilele[0] + Environment.NewLine + " が見つかりません。";
                throw new FileNotFoundException(fileNotFindMessage, shapeFilele[0]);
            }

            fileCheck = File.Exists(shapeFilele[1]);
            if (fileCheck)
            {
                GetFileData(shapeFilele[1], ref shapeIndexFile);
            }
            else
            {
                fileNotFindMessage = shapeFilele[1] + Environment.NewLine + " が見つかりません。";
                throw new FileNotFoundException(fileNotFindMessage, shapeFilele[1]);
            }

            fileCheck = File.Exists(shapeFilele[2]);
            if (fileCheck)
            {
                GetFileData(shapeFilele[2], ref shapeAttributeFile);
            }
            else
            {
                fileNotFindMessage = shapeFilele[2] + Environment.NewLine + " が見つかりません。";
                throw new FileNotFoundException(fileNotFindMessage, shapeFilele[2]);
            }

            // The projection file is optional. When it is absent the buffer is emptied, so
            // WriteShapeFile later skips the .prj file.
            fileCheck = File.Exists(shapeFilele[3]);
            if (fileCheck)
            {
                GetFileData(shapeFilele[3], ref shapeProjectionFile);
            }
            else
            {
                shapeProjectionFile = new byte[0];
            }
        }

        /// <summary>
        /// SetGDALData $B%i%9%?=i4|2=(B
        /// </summary>
        /// <param name="gdalFileName">GDAL_Raster_File_Name</param>
        public void SetGDALData(string gdalFileName)
        {
            // The raster's companions are looked up next to it, using the base name plus .prj and
            // the base name plus the derived world extension.
            string dirP = Path.GetDirectoryName(gdalFileName) + @"\";

            string fileName = Path.GetFileName(gdalFileName);
            string baseName = Path.GetFileNameWithoutExtension(gdalFileName);
            string gdalProj = dirP + baseName + ".prj";

            // .bmp	->	.bpw
            // .tif	->	.tfw
            // .jpg	->	.jgw
            // .png	->	.pgw
            // .gif	->	.gfw
            string worldExtension = Path.GetExtension(gdalFileName);
            // Unlike the GDALRasterFileName setter this has no length check. A raster extension
            // shorter than four characters, such as ".j2" or none, makes Substring throw
            // ArgumentOutOfRangeException before any file is read. This local value carries a
            // leading dot, e.g. ".tfw".
            string gdalWorldExt = "." + worldExtension.Substring(1, 1) + worldExtension.Substring(3, 1) + "w";

            string gdalWorld = dirP + baseName + gdalWorldExt;

            string[] rasterFiles = new string[3];
            rasterFiles[0] = gdalFileName;			// tiff
            rasterFiles[1] = gdalProj;			    // prj
            rasterFiles[2] = gdalWorld;			    // tfw

            bool fileCheck = false;
            string fileNotFindMessage = "";

            // StorageType switches to GDALFile before the raster is checked. GDALRasterFileName is
            // set through its property, whose setter also stores the world extension without the
            // dot. Shape buffers from an earlier load are kept.
            StorageType = StorageFileType.GDALFile;
            GDALRasterFileName = Path.GetFileName(gdalFileName);

            // Only the raster itself is required, and a missing raster throws
            // FileNotFoundException. Missing projection or world files just leave those buffers
            // empty, so WriteGDALFile skips them.
            fileCheck = File.Exists(rasterFiles[0]);
            if (fileCheck)
            {
                GetFileData(rasterFiles[0], ref this.gdalRasterFile);
            }
            else
            {
                fileNotFindMessage = rasterFiles[0] + Environment.NewLine + " が見つかりません。";
                throw new FileNotFoundException(fileNotFindMessage, rasterFiles[0]);
            }

            fileCheck = File.Exists(rasterFiles[1]);
            if (fileCheck)
            {
                GetFileData(rasterFiles[1], ref this.gdalProjectionFile);
            }
            else
            {
                this.gdalProjectionFile = new byte[0];
            }

            fileCheck = File.Exists(rasterFiles[2]);
            if (fileCheck)
            {
                GetFileData(rasterFiles[2], ref this.gdalWorldFile);
            }
            else
            {
                this.gdalWorldFile = new byte[0];
            }
        }
        /// <summary>
        /// FileInfo Store
        /// </summary>
        /// <param name="filaName">FullPath(FileName With Extension</param>
        /// <param name="descArray">Descs Byte Array</param>
        private void GetFileData(string filaName, ref byte[] descArray)
        {
            // Reads the whole file into a new array sized from the stream length and hands it back
            // through ref, replacing the caller's buffer. The file is opened read-only and the
            // using block closes it even when reading throws.
            using (var fs = new FileStream(filaName, FileMode.Open, FileAccess.Read))
            {
                descArray = new byte[fs.Length];
                fs.Read(descArray, 0, descArray.Length);
            }
        }

        /// <summary>
        /// $B%U%)%k%@$,$J$+$C$?$i:n$k(B
        /// </summary>
        /// <param name="checkPath">$B%U%)%k%@L>(B</param>
        private void FolderExists(string checkPath)
        {
            // When the output folder is missing it is created and the thread then pauses for 500
            // ms. An existing folder returns at once.
            bool check = System.IO.Directory.Exists(checkPath);

            if (!check)
            {
                System.IO.Directory.CreateDirectory(checkPath);

                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// $B%U%!%$%k=q$-9~$_$r9T$&!#(B
        /// </summary>
        /// <param name="targetFileType">$B=PNOBP>]%U%!%$%k5UA[(BShape or GDAL</param>
        /// <param name="outputFolder">$B=PNO@h$N%U%)%k%@(B</param>
        /// <param name="targetFileClass">$B=PNO%U%!%$%kL>$N5-=R(B</param>
        public void WriteFileData(string outputFolder, StorageFileType targetFileType, FileClass targetFileClass)
        {
            // Dispatches on targetFileType only, so the FileClass must belong to the same kind or
            // nothing is written. The target folder is still created in that case.
            switch (targetFileType)
            {
                case StorageFileType.ShapeFile:
                    WriteShapeFile(outputFolder,  targetFileClass);
                    break;
                case StorageFileType.GDALFile:
                    WriteGDALFile(outputFolder,  targetFileClass);
                    break;
            }
        }
        /// <summary>
        /// ShapeFile $B%U%!%$%k=q$-9~$_(B
        /// </summary>
        /// <param name="outputFolder">$B=PNO@h$N%U%)%k%@(B</param>
        /// <param name="targetFileClass">$B=PNO%U%!%$%kL>$N5-=R(B</param>

        private void WriteShapeFile(string outputFolder, FileClass targetFileClass)
        {
            // Companion names come from the stored main file name, and the source folder is not
            // kept. A pack loaded from area.shp writes area.shx, area.dbf and area.prj into the
            // output folder.
            string baseName = Path.GetFileNameWithoutExtension(this.ShapeMainFileName);
            string folder = "";
            // A trailing backslash is added when missing so the folder and file names can be
            // joined by plain concatenation.
            if (outputFolder.EndsWith(@"\", StringComparison.Ordinal))
            {
                folder = outputFolder;
            }
            else
            {
                folder = outputFolder + @"\";
            }

            FolderExists(folder);

            string[] shapeFilele = new string[4];
            shapeFilele[0] = this.ShapeMainFileName;// shp
            shapeFilele[1] = baseName + ".shx";
            shapeFilele[2] = baseName + ".dbf";
            shapeFilele[3] = baseName + ".prj";

            if ((targetFileClass == FileClass.ShapeAllFile) || (targetFileClass == FileClass.ShapeMainFile))
            {
                if (shapeIndexFile.Length != 0)
                {
                    System.IO.File.WriteAllBytes(folder + shapeFilele[0], this.shapeMainFile);
                }
            }

            // Each part is written only when its own class or ShapeAllFile is requested and its
            // buffer is non-empty. File.WriteAllBytes overwrites an existing file of the same
            // name.
            if ((targetFileClass == FileClass.ShapeAllFile) || (targetFileClass == FileClass.ShapeIndexFile))
            {
                if (shapeIndexFile.Length != 0)
                {
                    System.IO.File.WriteAllBytes(folder + shapeFilele[1], this.shapeIndexFile);
                }
            }
            if ((targetFileClass == FileClass.ShapeAllFile) || (targetFileClass == FileClass.ShapeAttrFile))
            {
                if (shapeAttributeFile.Length != 0)
                {
                    System.IO.File.WriteAllBytes(folder + shapeFilele[2], this.shapeAttributeFile);
                }
            }

            if ((targetFileClass == FileClass.ShapeAllFile) || (targetFileClass == FileClass.ShapeProjFile))
            {
                if (shapeProjectionFile.Length != 0)
                {
                    System.IO.File.WriteAllBytes(folder + shapeFilele[3], this.shapeProjectionFile);
                }
            }
        }
        /// <summary>
        /// GDALFile $B%U%!%$%k=q$-9~$_(B
        /// </summary>
        /// <param name="outputFolder">$B=PNO@h$N%U%)%k%@(B</param>
        /// <param name="targetFileClass">$B=PNO%U%!%$%kL>$N5-=R(B</param>
        private void WriteGDALFile(string outputFolder, FileClass targetFileClass)
        {
            // Names follow the stored raster name: for map.tif with world extension tfw the files
            // are map.tif, map.tfw and map.prj.
            string baseName = Path.GetFileNameWithoutExtension(this.GDALRasterFileName);

            string folder = "";
            if (outputFolder.EndsWith(@"\", StringComparison.Ordinal))
            {
                folder = outputFolder;
            }
            else
            {
                folder = outputFolder + @"\";
            }

            FolderExists(folder);

            string[] rasterFilele = new string[3];
            rasterFilele[0] = gdalRasterFileName;
            // gdalWorldFileExt is stored without a dot, so the dot is added here.
            rasterFilele[1] = baseName + "." + gdalWorldFileExt;
            rasterFilele[2] = baseName + ".prj";

            // As in WriteShapeFile, each part needs either its own class or GDALAllFile, and a
            // non-empty buffer.
            if (targetFileClass == FileClass.GDALAllFile || targetFileClass == FileClass.GDALMainFile)
            {
                if (gdalRasterFile.Length != 0)
                {
                    System.IO.File.WriteAllBytes(folder + rasterFilele[0], this.gdalRasterFile);
                }
            }
            if (targetFileClass == FileClass.GDALAllFile || targetFileClass == FileClass.GDALWorldFile)
            {
                if (gdalWorldFile.Length != 0)
                {
                    System.IO.File.WriteAllBytes(folder + rasterFilele[1], this.gdalWorldFile);
                }
            }
            if (targetFileClass == FileClass.GDALAllFile || targetFileClass == FileClass.GDALProjFile)
            {
                if (gdalProjectionFile.Length != 0)
                {
                    System.IO.File.WriteAllBytes(folder + rasterFilele[2], this.gdalProjectionFile);
                }
            }
            // Clears the three raster buffers after a GDALAllFile write, so a second write from the
            // same pack writes nothing until SetGDALData reloads it.
            try
            {
                if (targetFileClass == FileClass.GDALAllFile)
                {
                    Array.Resize(ref this.gdalRasterFile, 0);
                    Array.Resize(ref this.gdalWorldFile, 0);
                    Array.Resize(ref this.gdalProjectionFile, 0);
                }
            }
            finally
            {
                // GC.Collect sits in the finally block, so it runs after every GDAL write,
                // whichever class was requested.
                GC.Collect();
            }
        }
    }
}
