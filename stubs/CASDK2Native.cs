// Plain stand-in for the native CASDK2 library and the instrument behind it, which can't be had
// here. Each native object only records the last request that reached it; each Module1 entry
// point writes "name(arg1, arg2, ...)" there and answers 0, the status that means done.
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

public unsafe struct CASDK2Ca { public fixed sbyte lastCall[1024]; }
public unsafe struct CASDK2Memory { public fixed sbyte lastCall[1024]; }
public unsafe struct CASDK2Probe { public fixed sbyte lastCall[1024]; }
public unsafe struct CASDK2Probes { public fixed sbyte lastCall[1024]; }
public unsafe struct CASDK2OutputProbes { public fixed sbyte lastCall[1024]; }

public static unsafe class Module1
{
    // Writes name(args) into lastCall, zero-terminated and cut to fit its 1024 bytes.
    static int Record(sbyte* lastCall, string name, params object[] args)
    {
        string call = name + "(" + string.Join(", ", Array.ConvertAll(args, a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
        byte[] bytes = Encoding.UTF8.GetBytes(call);
        int length = Math.Min(bytes.Length, 1023);
        Marshal.Copy(bytes, 0, (IntPtr)lastCall, length);
        lastCall[length] = 0;
        return 0;
    }

    static string Text(sbyte* value) => Marshal.PtrToStringUTF8((IntPtr)value);

    public static int aci(CASDK2Ca* pObj, sbyte* a1) => Record(pObj->lastCall, nameof(aci), Text(a1));
    public static int acl(CASDK2Ca* pObj, int a1, double a2) => Record(pObj->lastCall, nameof(acl), a1, a2);
    public static int acl(CASDK2Ca* pObj, double a1) => Record(pObj->lastCall, nameof(acl), a1);
    public static int acn(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(acn), a1);
    public static int acp(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(acp), a1);
    public static int acr(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(acr), a1);
    public static int act(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(act), a1);
    public static int acz(CASDK2Ca* pObj, sbyte* a1) => Record(pObj->lastCall, nameof(acz), Text(a1));
    public static int adb(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(adb), a1);
    public static int ade(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(ade), a1);
    public static int adf(CASDK2Ca* pObj, bool a1) => Record(pObj->lastCall, nameof(adf), a1);
    public static int adf(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(adf));
    public static int adg(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(adg), a1);
    public static int adg(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(adg));
    public static int adh(CASDK2Ca* pObj, double a1, double a2) => Record(pObj->lastCall, nameof(adh), a1, a2);
    public static int adj(CASDK2Ca* pObj, double a1) => Record(pObj->lastCall, nameof(adj), a1);
    public static int adl(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(adl));
    public static int adm(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(adm), a1);
    public static int adn(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(adn));
    public static int ado(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(ado));
    public static int adp(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(adp), a1);
    public static int adq(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(adq));
    public static int adr(CASDK2Ca* pObj, bool a1) => Record(pObj->lastCall, nameof(adr), a1);
    public static int adr(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(adr));
    public static int ads(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(ads));
    public static int adt(CASDK2Ca* pObj, int a1, double a2, double a3, double a4) => Record(pObj->lastCall, nameof(adt), a1, a2, a3, a4);
    public static int adw(CASDK2Ca* pObj, bool a1) => Record(pObj->lastCall, nameof(adw), a1);
    public static int aea(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(aea), a1);
    public static int aed(CASDK2Ca* pObj, int a1, double a2) => Record(pObj->lastCall, nameof(aed), a1, a2);
    public static int aed(CASDK2Ca* pObj, double a1, int a2) => Record(pObj->lastCall, nameof(aed), a1, a2);
    public static int aed(CASDK2Ca* pObj, double a1) => Record(pObj->lastCall, nameof(aed), a1);
    public static int aep(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(aep));
    public static int aes(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(aes), a1);
    public static int aeu(CASDK2Ca* pObj, int a1, int a2, int a3, double a4) => Record(pObj->lastCall, nameof(aeu), a1, a2, a3, a4);
    public static int aex(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(aex));
    public static int aey(CASDK2Ca* pObj, int a1, sbyte* a2, int a3) => Record(pObj->lastCall, nameof(aey), a1, Text(a2), a3);
    public static int aey(CASDK2Ca* pObj, int a1, sbyte* a2) => Record(pObj->lastCall, nameof(aey), a1, Text(a2));
    public static int afa(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(afa), a1);
    public static int afc(CASDK2Ca* pObj, int a1, int a2) => Record(pObj->lastCall, nameof(afc), a1, a2);
    public static int afe(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(afe), a1);
    public static int afg(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(afg), a1);
    public static int afh(CASDK2Ca* pObj, int a1, int a2, sbyte* a3, int a4) => Record(pObj->lastCall, nameof(afh), a1, a2, Text(a3), a4);
    public static int afh(CASDK2Ca* pObj, int a1, int a2, sbyte* a3) => Record(pObj->lastCall, nameof(afh), a1, a2, Text(a3));
    public static int afj(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(afj), a1);
    public static int afk(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(afk), a1);
    public static int afl(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(afl), a1);
    public static int afn(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(afn), a1);
    public static int afp(CASDK2Ca* pObj, int a1, int a2) => Record(pObj->lastCall, nameof(afp), a1, a2);
    public static int afr(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(afr), a1);
    public static int aft(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(aft), a1);
    public static int afv(CASDK2Ca* pObj, int a1, int a2) => Record(pObj->lastCall, nameof(afv), a1, a2);
    public static int afz(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(afz), a1);
    public static int agc(CASDK2Ca* pObj, int a1, sbyte* a2, sbyte* a3, sbyte* a4) => Record(pObj->lastCall, nameof(agc), a1, Text(a2), Text(a3), Text(a4));
    public static int age(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(age), a1);
    public static int agf(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(agf), a1);
    public static int agh(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(agh), a1);
    public static int agj(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(agj), a1);
    public static int agk(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(agk));
    public static int ago(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(ago), a1);
    public static int agq(CASDK2Ca* pObj, int a1, double a2, double a3, double a4, uint a5) => Record(pObj->lastCall, nameof(agq), a1, a2, a3, a4, a5);
    public static int agt(CASDK2Ca* pObj, int a1, sbyte* a2) => Record(pObj->lastCall, nameof(agt), a1, Text(a2));
    public static int agu(CASDK2Ca* pObj, int a1, sbyte* a2) => Record(pObj->lastCall, nameof(agu), a1, Text(a2));
    public static int aez(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(aez));
    public static int agv(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(agv), a1);
    public static int agx(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(agx), a1);
    public static int aef(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(aef));
    public static int aeg(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(aeg));
    public static int aeh(CASDK2Ca* pObj, int a1, int a2, double a3, int a4, int a5) => Record(pObj->lastCall, nameof(aeh), a1, a2, a3, a4, a5);
    public static int aeh(CASDK2Ca* pObj, int a1, int a2, int a3) => Record(pObj->lastCall, nameof(aeh), a1, a2, a3);
    public static int aej(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(aej), a1);
    public static int ael(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(ael), a1);
    public static int aen(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(aen), a1);
    public static int agz(CASDK2Ca* pObj) => Record(pObj->lastCall, nameof(agz));
    public static int aha(CASDK2Ca* pObj, double a1) => Record(pObj->lastCall, nameof(aha), a1);
    public static int ahb(CASDK2Ca* pObj, int a1, int a2) => Record(pObj->lastCall, nameof(ahb), a1, a2);
    public static int ahb(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(ahb), a1);
    public static int ahd(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(ahd), a1);
    public static int ahf(CASDK2Ca* pObj, int a1) => Record(pObj->lastCall, nameof(ahf), a1);
    public static int ahh(CASDK2Ca* pObj, int a1, double a2, int a3) => Record(pObj->lastCall, nameof(ahh), a1, a2, a3);
    public static int ahj(CASDK2Ca* pObj, double a1) => Record(pObj->lastCall, nameof(ahj), a1);
    public static int aho(CASDK2Ca* pObj, int a1, int a2) => Record(pObj->lastCall, nameof(aho), a1, a2);
    public static int akj(CASDK2Memory* pObj, int a1, int a2) => Record(pObj->lastCall, nameof(akj), a1, a2);
    public static int akj(CASDK2Memory* pObj, int a1) => Record(pObj->lastCall, nameof(akj), a1);
    public static int akl(CASDK2Memory* pObj, int a1, sbyte* a2) => Record(pObj->lastCall, nameof(akl), a1, Text(a2));
    public static int akl(CASDK2Memory* pObj, sbyte* a1) => Record(pObj->lastCall, nameof(akl), Text(a1));
    public static int akn(CASDK2Memory* pObj, int a1, int a2, sbyte* a3) => Record(pObj->lastCall, nameof(akn), a1, a2, Text(a3));
    public static int akn(CASDK2Memory* pObj, sbyte* a1) => Record(pObj->lastCall, nameof(akn), Text(a1));
    public static int akr(CASDK2Memory* pObj, int a1, sbyte* a2) => Record(pObj->lastCall, nameof(akr), a1, Text(a2));
    public static int aks(CASDK2Memory* pObj, int a1, sbyte* a2) => Record(pObj->lastCall, nameof(aks), a1, Text(a2));
    public static int aku(CASDK2Memory* pObj, int a1, int a2, sbyte* a3) => Record(pObj->lastCall, nameof(aku), a1, a2, Text(a3));
    public static int akw(CASDK2Memory* pObj, int a1, int a2) => Record(pObj->lastCall, nameof(akw), a1, a2);
    public static int akx(CASDK2Memory* pObj, int a1, int a2) => Record(pObj->lastCall, nameof(akx), a1, a2);
    public static int akz(CASDK2Memory* pObj, int a1, int a2) => Record(pObj->lastCall, nameof(akz), a1, a2);
    public static int akz(CASDK2Memory* pObj, int a1) => Record(pObj->lastCall, nameof(akz), a1);
    public static int ala(CASDK2Memory* pObj, int a1) => Record(pObj->lastCall, nameof(ala), a1);
    public static int alb(CASDK2Memory* pObj, int a1, int a2) => Record(pObj->lastCall, nameof(alb), a1, a2);
}
