using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn.Index
{
    /// <summary>
    /// RFID相关枚举
    /// </summary>
    public enum eAntIndex
    {
        /// <summary>
        /// Each antenna is one bit, AntN = 1 &lt;&lt; (N - 1), so antennas combine with bitwise OR;
        /// for example, Ant1 | Ant3 is 0x5.
        /// </summary>
        Ant1 = 0x00000001,//天线1(Ant1)
        Ant2 = 0x00000002,//天线2(Ant2)
        Ant3 = 0x00000004,//天线3(Ant3)
        Ant4 = 0x00000008,//天线4(Ant4)
        Ant5 = 0x00000010,//天线5(Ant5)
        Ant6 = 0x00000020,//天线6(Ant6)
        Ant7 = 0x00000040,//天线7(Ant7)
        Ant8 = 0x00000080,//天线8(Ant8)
        Ant9 = 0x00000100,//天线9(Ant9)
        Ant10 = 0x00000200,//天线10(Ant10)
        Ant11 = 0x00000400,//天线11(Ant11)
        Ant12 = 0x00000800,//天线12(Ant12)
        Ant13 = 0x00001000,//天线13(Ant13)
        Ant14 = 0x00002000,//天线14(Ant14)
        /// <summary>
        /// The extra leading zero does not change the value: this is 0x4000, bit 14.
        /// </summary>
        Ant15 = 0x000004000,//天线15(Ant15)
        Ant16 = 0x00008000,//天线16(Ant16)
        Ant17 = 0x00010000,//天线17(Ant17)
        Ant18 = 0x00020000,//天线18(Ant18)
        Ant19 = 0x00040000,//天线19(Ant19)
        Ant20 = 0x00080000,//天线20(Ant20)
        Ant21 = 0x00100000,//天线21(Ant21)
        Ant22 = 0x00200000,//天线22(Ant22)
        Ant23 = 0x00400000,//天线23(Ant23)
        Ant24 = 0x00800000,//天线24(Ant24)
        Ant25 = 0x01000000,//天线25(Ant25)
        Ant26 = 0x02000000,//天线26(Ant26)
        Ant27 = 0x04000000,//天线27(Ant27)
        Ant28 = 0x08000000,//天线28(Ant28)
        Ant29 = 0x10000000,//天线29(Ant29)
        Ant30 = 0x20000000,//天线30(Ant30)
        /// <summary>
        /// Ant31 is bit 30, the highest bit of a positive int; a 32nd antenna would need the sign
        /// bit.
        /// </summary>
        Ant31 = 0x40000000,//天线31(Ant31)
    }
}
