/*
 * Reads a fixed-width file whose first line is skipped; each later line holds two 5-character
 * integer columns, a mesh number and a mesh position.
 */
using System;
using FileHelpers;

namespace ObdeLin.Data.Converter.Header
{
    [FixedLengthRecord()]
    [IgnoreFirst(1)]
    public class DummyMeshFileDataDef
    {
        [FieldFixedLength(5)]
        public int MeshNumber = 0;   //メッシュ番号
        [FieldFixedLength(5)]
        public int MeshPosition = 0; //メッシュ位置
    }
}
