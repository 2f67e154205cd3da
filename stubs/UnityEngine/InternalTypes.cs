// Stand-in for the engine's internal type support that the type bindings use: the base
// class of every binding, the native heap whose table they fill, and the native callbacks whose
// pointers they store. The callbacks' names hide which member each one invokes; this stand-in does
// not invoke any, and each returns -1, the "no result" value that the project's own invokers return.
namespace UnityEngine.Internal.Types
{
    public abstract class TypeInfoBase
    {
        public abstract System.Type GetSystemType();
    }

    public static unsafe class NativeHeap
    {
        /// <summary>
        /// 8 bytes past the highest offset that a binding writes, 272856.
        /// </summary>
        public const int Size = 272864;

        public static readonly byte* data = (byte*)System.Runtime.InteropServices.NativeMemory.AllocZeroed(Size);
    }

    public static unsafe class NativeCallbacks
    {
        public static long hov(long instance, long* args) { return -1; }
        public static long how(long instance, long* args) { return -1; }
        public static long hox(long instance, long* args) { return -1; }
        public static long hoy(long instance, long* args) { return -1; }
        public static long hoz(long instance, long* args) { return -1; }
        public static long hpa(long instance, long* args) { return -1; }
        public static long hpb(long instance, long* args) { return -1; }
        public static long hpc(long instance, long* args) { return -1; }
        public static long hpd(long instance, long* args) { return -1; }
        public static long hpe(long instance, long* args) { return -1; }
        public static long hpf(long instance, long* args) { return -1; }
        public static long hpg(long instance, long* args) { return -1; }
        public static long hph(long instance, long* args) { return -1; }
        public static long hpi(long instance, long* args) { return -1; }
        public static long hpj(long instance, long* args) { return -1; }
        public static long hpk(long instance, long* args) { return -1; }
        public static long hpl(long instance, long* args) { return -1; }
        public static long hpm(long instance, long* args) { return -1; }
        public static long hpn(long instance, long* args) { return -1; }
        public static long hpo(long instance, long* args) { return -1; }
        public static long hpp(long instance, long* args) { return -1; }
        public static long hpq(long instance, long* args) { return -1; }
        public static long hpr(long instance, long* args) { return -1; }
        public static long hps(long instance, long* args) { return -1; }
        public static long hpt(long instance, long* args) { return -1; }
        public static long hpu(long instance, long* args) { return -1; }
        public static long hpv(long instance, long* args) { return -1; }
        public static long hpw(long instance, long* args) { return -1; }
        public static long hpx(long instance, long* args) { return -1; }
        public static long hpy(long instance, long* args) { return -1; }
        public static long hpz(long instance, long* args) { return -1; }
        public static long hqa(long instance, long* args) { return -1; }
        public static long hqb(long instance, long* args) { return -1; }
        public static long hqc(long instance, long* args) { return -1; }
        public static long hqd(long instance, long* args) { return -1; }
        public static long hqe(long instance, long* args) { return -1; }
        public static long hqf(long instance, long* args) { return -1; }
        public static long hqg(long instance, long* args) { return -1; }
        public static long hqh(long instance, long* args) { return -1; }
        public static long hqi(long instance, long* args) { return -1; }
        public static long hqj(long instance, long* args) { return -1; }
        public static long hqk(long instance, long* args) { return -1; }
        public static long hql(long instance, long* args) { return -1; }
        public static long hqm(long instance, long* args) { return -1; }
        public static long hqn(long instance, long* args) { return -1; }
        public static long hqo(long instance, long* args) { return -1; }
        public static long hqp(long instance, long* args) { return -1; }
        public static long hqq(long instance, long* args) { return -1; }
        public static long hqr(long instance, long* args) { return -1; }
        public static long hqs(long instance, long* args) { return -1; }
        public static long hqt(long instance, long* args) { return -1; }
        public static long hqu(long instance, long* args) { return -1; }
        public static long hqv(long instance, long* args) { return -1; }
        public static long hqw(long instance, long* args) { return -1; }
        public static long hqx(long instance, long* args) { return -1; }
        public static long hqy(long instance, long* args) { return -1; }
        public static long hqz(long instance, long* args) { return -1; }
        public static long hra(long instance, long* args) { return -1; }
        public static long hrb(long instance, long* args) { return -1; }
        public static long hrc(long instance, long* args) { return -1; }
        public static long hrd(long instance, long* args) { return -1; }
        public static long hre(long instance, long* args) { return -1; }
        public static long hrf(long instance, long* args) { return -1; }
        public static long hrg(long instance, long* args) { return -1; }
        public static long hrh(long instance, long* args) { return -1; }
        public static long hri(long instance, long* args) { return -1; }
        public static long hrj(long instance, long* args) { return -1; }
        public static long hrk(long instance, long* args) { return -1; }
        public static long hrl(long instance, long* args) { return -1; }
        public static long hrm(long instance, long* args) { return -1; }
        public static long hrn(long instance, long* args) { return -1; }
        public static long hro(long instance, long* args) { return -1; }
        public static long hrp(long instance, long* args) { return -1; }
        public static long hrq(long instance, long* args) { return -1; }
        public static long hrr(long instance, long* args) { return -1; }
        public static long hrs(long instance, long* args) { return -1; }
        public static long hrt(long instance, long* args) { return -1; }
        public static long hru(long instance, long* args) { return -1; }
        public static long hrv(long instance, long* args) { return -1; }
        public static long hrw(long instance, long* args) { return -1; }
        public static long hrx(long instance, long* args) { return -1; }
        public static long hry(long instance, long* args) { return -1; }
        public static long hrz(long instance, long* args) { return -1; }
        public static long hsa(long instance, long* args) { return -1; }
        public static long hsb(long instance, long* args) { return -1; }
        public static long hsc(long instance, long* args) { return -1; }
        public static long hsd(long instance, long* args) { return -1; }
        public static long hse(long instance, long* args) { return -1; }
        public static long hsf(long instance, long* args) { return -1; }
        public static long hsg(long instance, long* args) { return -1; }
        public static long hsh(long instance, long* args) { return -1; }
        public static long hsi(long instance, long* args) { return -1; }
        public static long hsj(long instance, long* args) { return -1; }
        public static long hsk(long instance, long* args) { return -1; }
        public static long hsl(long instance, long* args) { return -1; }
        public static long hsm(long instance, long* args) { return -1; }
        public static long hsn(long instance, long* args) { return -1; }
        public static long hso(long instance, long* args) { return -1; }
        public static long hsp(long instance, long* args) { return -1; }
        public static long hsq(long instance, long* args) { return -1; }
        public static long hsr(long instance, long* args) { return -1; }
        public static long hss(long instance, long* args) { return -1; }
        public static long hst(long instance, long* args) { return -1; }
        public static long hsu(long instance, long* args) { return -1; }
        public static long hsv(long instance, long* args) { return -1; }
        public static long hsw(long instance, long* args) { return -1; }
        public static long hsx(long instance, long* args) { return -1; }
        public static long hsy(long instance, long* args) { return -1; }
        public static long hsz(long instance, long* args) { return -1; }
        public static long hta(long instance, long* args) { return -1; }
        public static long htb(long instance, long* args) { return -1; }
        public static long htc(long instance, long* args) { return -1; }
        public static long htd(long instance, long* args) { return -1; }
        public static long hte(long instance, long* args) { return -1; }
        public static long htf(long instance, long* args) { return -1; }
        public static long htg(long instance, long* args) { return -1; }
        public static long hth(long instance, long* args) { return -1; }
        public static long hti(long instance, long* args) { return -1; }
        public static long htj(long instance, long* args) { return -1; }
        public static long htk(long instance, long* args) { return -1; }
        public static long htl(long instance, long* args) { return -1; }
        public static long htm(long instance, long* args) { return -1; }
        public static long htn(long instance, long* args) { return -1; }
        public static long hto(long instance, long* args) { return -1; }
        public static long htp(long instance, long* args) { return -1; }
        public static long htq(long instance, long* args) { return -1; }
        public static long htr(long instance, long* args) { return -1; }
        public static long hts(long instance, long* args) { return -1; }
        public static long htt(long instance, long* args) { return -1; }
        public static long htu(long instance, long* args) { return -1; }
        public static long htv(long instance, long* args) { return -1; }
        public static long htw(long instance, long* args) { return -1; }
        public static long htx(long instance, long* args) { return -1; }
        public static long hty(long instance, long* args) { return -1; }
        public static long htz(long instance, long* args) { return -1; }
        public static long hua(long instance, long* args) { return -1; }
        public static long hub(long instance, long* args) { return -1; }
        public static long huc(long instance, long* args) { return -1; }
        public static long hud(long instance, long* args) { return -1; }
        public static long hue(long instance, long* args) { return -1; }
        public static long huf(long instance, long* args) { return -1; }
        public static long hug(long instance, long* args) { return -1; }
        public static long huh(long instance, long* args) { return -1; }
        public static long hui(long instance, long* args) { return -1; }
        public static long huj(long instance, long* args) { return -1; }
        public static long huk(long instance, long* args) { return -1; }
        public static long hul(long instance, long* args) { return -1; }
        public static long hum(long instance, long* args) { return -1; }
        public static long hun(long instance, long* args) { return -1; }
        public static long huo(long instance, long* args) { return -1; }
        public static long hup(long instance, long* args) { return -1; }
        public static long huq(long instance, long* args) { return -1; }
        public static long hur(long instance, long* args) { return -1; }
        public static long hus(long instance, long* args) { return -1; }
        public static long hut(long instance, long* args) { return -1; }
        public static long huu(long instance, long* args) { return -1; }
        public static long huv(long instance, long* args) { return -1; }
        public static long huw(long instance, long* args) { return -1; }
        public static long hux(long instance, long* args) { return -1; }
        public static long huy(long instance, long* args) { return -1; }
        public static long huz(long instance, long* args) { return -1; }
        public static long hva(long instance, long* args) { return -1; }
        public static long hvb(long instance, long* args) { return -1; }
        public static long hvc(long instance, long* args) { return -1; }
        public static long hvd(long instance, long* args) { return -1; }
        public static long hve(long instance, long* args) { return -1; }
        public static long hvf(long instance, long* args) { return -1; }
        public static long hvg(long instance, long* args) { return -1; }
        public static long hvh(long instance, long* args) { return -1; }
        public static long hvi(long instance, long* args) { return -1; }
        public static long hvj(long instance, long* args) { return -1; }
        public static long hvk(long instance, long* args) { return -1; }
        public static long hvl(long instance, long* args) { return -1; }
        public static long hvm(long instance, long* args) { return -1; }
        public static long hvn(long instance, long* args) { return -1; }
        public static long hvo(long instance, long* args) { return -1; }
        public static long hvp(long instance, long* args) { return -1; }
        public static long hvq(long instance, long* args) { return -1; }
        public static long hvr(long instance, long* args) { return -1; }
        public static long hvs(long instance, long* args) { return -1; }
        public static long hvt(long instance, long* args) { return -1; }
        public static long hvu(long instance, long* args) { return -1; }
        public static long hvv(long instance, long* args) { return -1; }
        public static long hvw(long instance, long* args) { return -1; }
        public static long hvx(long instance, long* args) { return -1; }
        public static long hvy(long instance, long* args) { return -1; }
        public static long hvz(long instance, long* args) { return -1; }
        public static long hwa(long instance, long* args) { return -1; }
        public static long hwb(long instance, long* args) { return -1; }
        public static long hwc(long instance, long* args) { return -1; }
        public static long hwd(long instance, long* args) { return -1; }
        public static long hwe(long instance, long* args) { return -1; }
        public static long hwf(long instance, long* args) { return -1; }
        public static long hwg(long instance, long* args) { return -1; }
        public static long hwh(long instance, long* args) { return -1; }
        public static long hwi(long instance, long* args) { return -1; }
        public static long hwj(long instance, long* args) { return -1; }
        public static long hwk(long instance, long* args) { return -1; }
        public static long hwl(long instance, long* args) { return -1; }
        public static long hwm(long instance, long* args) { return -1; }
        public static long hwn(long instance, long* args) { return -1; }
        public static long hwo(long instance, long* args) { return -1; }
    }
}
