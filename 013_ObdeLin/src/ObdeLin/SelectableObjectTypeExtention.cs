/*
 * Extension methods that treat SelectableObjectType as a bit-flag set: a containment test, adding
 * and removing flags, and an emptiness check against its None member. Each returns a new value and
 * leaves its argument unchanged.
 */
using System.Windows.Forms;

namespace ObdeLin
{
    //--共有Class利用のEnum拡張メソッド定義
    
    public static class SelectableObjectTypeExtention
    {
        //--あるSelectableObjectType列挙子が、指定された型のフラグを持っているかどうかを判断するメソッド
        public static bool In(this SelectableObjectType value1 , SelectableObjectType value2) 
        {
            // True only when every bit of value2 is set in value1; for example, 0110 contains 0100
            // but not 0101.
            return ((value1 & value2) == value2);
        }

        //--指定されたSelectableObjectType列挙子に、ビットを追加した値を返すメソッド
        public static SelectableObjectType Add(this SelectableObjectType target, SelectableObjectType value) 
        {
            return (target | value);
        }

        //--指定されたSelectableObjectType列挙子から、ビットを削除した値を返すメソッド
        public static SelectableObjectType Remove(this SelectableObjectType target ,SelectableObjectType value) 
        {
            // Equivalent to target & ~value, because the XOR clears only the bits present in both.
            // Example: target 0110 and value 0011 give 0110 ^ 0010 = 0100.
            return (target ^ (target & value));
        }

        //--あるSelectableObjectType列挙子が、Noneになっているかどうかを判断するメソッド
        public static bool IsEmpty(this SelectableObjectType target) 
        {
            return (target == SelectableObjectType.None);
        }
    }
}
