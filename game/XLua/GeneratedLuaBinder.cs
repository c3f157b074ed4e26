/*
 * Declares a flat set of public delegate types in the XLua namespace, each fixing one call shape:
 * a return type plus an ordered parameter list named p0, p1 and so on. Parameters of most class
 * types are written as object, while enums, structs such as Vector3, RaycastHit or DateTime,
 * arrays such as string[] and object[], and every by-ref parameter keep their exact types. The
 * types share no state and call nothing. Code that creates or invokes them must match a shape
 * exactly, because two delegate types with the same signature are still distinct and don't convert
 * to each other implicitly. The using directive is needed only for the unqualified Int32 and Int16
 * names; without it those declarations would not compile.
 */
using System;
namespace XLua
{
	/// <summary>
	/// From this delegate through __XLua_Gen_Delegate259 the names pair up. The first of each pair
	/// returns a value from its single AudioPlayOptions or AudioSpatialSettings argument. The
	/// second takes that same first type plus a value of the first one's return type, and returns
	/// void. For example, 248 returns AudioPlayMode, and 249 accepts (AudioPlayOptions,
	/// AudioPlayMode). Unlike most delegates here, the first parameter keeps its exact type rather
	/// than object.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate246(global::Talmenix.Uno.AudioPlayOptions p0);
	public delegate void __XLua_Gen_Delegate247(global::Talmenix.Uno.AudioPlayOptions p0, bool p1);
	public delegate global::Talmenix.Uno.AudioPlayMode __XLua_Gen_Delegate248(global::Talmenix.Uno.AudioPlayOptions p0);
	public delegate void __XLua_Gen_Delegate249(global::Talmenix.Uno.AudioPlayOptions p0, global::Talmenix.Uno.AudioPlayMode p1);
	/// <summary>
	/// Declarations run in ordinal string order of their names, not numeric order. Comparing
	/// Delegate249 with Delegate25, the third digits are '4' and '5', so 249 comes first.
	/// Delegate25 then precedes Delegate250 because it is a prefix of it. Declaration order has no
	/// effect on compilation in C#; it only makes a given name easy to find.
	/// </summary>
	public delegate void __XLua_Gen_Delegate25(object p0, object p1, Int32 p2);
	public delegate global::Talmenix.Uno.AudioSpatialSettings __XLua_Gen_Delegate250(global::Talmenix.Uno.AudioPlayOptions p0);
	public delegate void __XLua_Gen_Delegate251(global::Talmenix.Uno.AudioPlayOptions p0, global::Talmenix.Uno.AudioSpatialSettings p1);
	public delegate Int32 __XLua_Gen_Delegate252(global::Talmenix.Uno.AudioPlayOptions p0);
	public delegate void __XLua_Gen_Delegate253(global::Talmenix.Uno.AudioPlayOptions p0, Int32 p1);
	public delegate float __XLua_Gen_Delegate254(global::Talmenix.Uno.AudioPlayOptions p0);
	public delegate void __XLua_Gen_Delegate255(global::Talmenix.Uno.AudioPlayOptions p0, float p1);
	public delegate float __XLua_Gen_Delegate256(global::Talmenix.Uno.AudioSpatialSettings p0);
	public delegate void __XLua_Gen_Delegate257(global::Talmenix.Uno.AudioSpatialSettings p0, float p1);
	/// <summary>
	/// The global:: qualifier starts name lookup at the root namespace. Without it, a name such as
	/// UnityEngine would first be searched inside XLua, so a nested XLua.UnityEngine namespace or
	/// type would capture these references.
	/// </summary>
	public delegate global::UnityEngine.AudioRolloffMode __XLua_Gen_Delegate258(global::Talmenix.Uno.AudioSpatialSettings p0);
	public delegate void __XLua_Gen_Delegate259(global::Talmenix.Uno.AudioSpatialSettings p0, global::UnityEngine.AudioRolloffMode p1);
	public delegate void __XLua_Gen_Delegate26(object p0, Int32 p1, Int32 p2);
	public delegate void __XLua_Gen_Delegate260(global::Talmenix.Uno.AudioSpatialSettings p0, object p1);
	public delegate void __XLua_Gen_Delegate261(object p0, object p1, object p2, object p3, Int32 p4);
	public delegate global::UnityEngine.Events.UnityEvent __XLua_Gen_Delegate262(object p0);
	public delegate global::Talmenix.Uno.WaitForAudioLoaded __XLua_Gen_Delegate263(object p0);
	public delegate global::Talmenix.Uno.WaitForAudioComplete __XLua_Gen_Delegate264(object p0);
	/// <summary>
	/// Unlike most types here, List and Dictionary are written as System.Collections.Generic
	/// without global::, so they resolve through normal lookup from inside XLua. That holds only as
	/// long as XLua declares no member named System.
	/// </summary>
	public delegate System.Collections.Generic.List<global::Talmenix.Uno.AudioManifestData> __XLua_Gen_Delegate265(object p0);
	public delegate global::Talmenix.Uno.AudioManifestData __XLua_Gen_Delegate266(object p0, object p1);
	public delegate System.Collections.Generic.List<global::Talmenix.Uno.AudioAssetBundleData> __XLua_Gen_Delegate267(object p0);
	public delegate global::Talmenix.Uno.AudioAssetBundleData __XLua_Gen_Delegate268(object p0, object p1);
	public delegate System.Collections.Generic.Dictionary<string, string> __XLua_Gen_Delegate269(object p0);
	public delegate byte[] __XLua_Gen_Delegate27(object p0);
	public delegate System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> __XLua_Gen_Delegate270(object p0);
	public delegate global::UnityEngine.AudioClip __XLua_Gen_Delegate271(object p0);
	public delegate global::Talmenix.Uno.AudioABConfigSubData __XLua_Gen_Delegate272(object p0, object p1);
	public delegate global::Talmenix.Uno.AudioManifest __XLua_Gen_Delegate273(object p0, object p1);
	/// <summary>
	/// p3 is passed by reference. Callers must hand in an assigned variable of exactly type string,
	/// since object can't stand in for a ref parameter, and any value the target writes there is
	/// visible to the caller afterwards. The bool p4 stays by value.
	/// </summary>
	public delegate global::Talmenix.Uno.AudioABConfigData __XLua_Gen_Delegate274(object p0, object p1, object p2, ref string p3, bool p4);
	public delegate global::Talmenix.Uno.AudioABConfigData __XLua_Gen_Delegate275(object p0, object p1);
	public delegate void __XLua_Gen_Delegate276(object p0, bool p1, string[] p2);
	/// <summary>
	/// Four by-ref slots come back to the caller alongside the AudioABConfigSubData result: p3, p4
	/// and p5 as strings and p6 as a bool. Each must be definitely assigned before the call, since
	/// these are ref rather than out.
	/// </summary>
	public delegate global::Talmenix.Uno.AudioABConfigSubData __XLua_Gen_Delegate277(object p0, object p1, object p2, ref string p3, ref string p4, ref string p5, ref bool p6);
	public delegate global::UnityEngine.AssetBundle __XLua_Gen_Delegate278(object p0, object p1, object p2);
	public delegate byte[] __XLua_Gen_Delegate279(object p0, object p1);
	public delegate global::UnityEngine.RectTransform __XLua_Gen_Delegate28(object p0);
	public delegate void __XLua_Gen_Delegate280(object p0, global::UnityEngine.SceneManagement.Scene p1, global::UnityEngine.SceneManagement.Scene p2);
	public delegate string __XLua_Gen_Delegate281(object p0, object p1, Int32 p2);
	/// <summary>
	/// Int16 has no implicit conversion from int, so an int argument needs an explicit cast. Under
	/// an unchecked cast, 40000 wraps to 40000 - 65536 = -25536. Delegate283 returns the same type,
	/// giving the get/set shape seen elsewhere.
	/// </summary>
	public delegate void __XLua_Gen_Delegate282(object p0, Int16 p1);
	public delegate Int16 __XLua_Gen_Delegate283(object p0);
	public delegate global::System.Type __XLua_Gen_Delegate284(object p0);
	/// <summary>
	/// Takes no arguments, as do Delegate72, 78, 79, 80, 288, 294, 295 and 296. An instance of any
	/// of these is invoked with an empty argument list.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate285();
	public delegate void __XLua_Gen_Delegate286(bool p0);
	public delegate string __XLua_Gen_Delegate287(object p0, global::UnityEngine.SystemLanguage p1);
	public delegate global::Talmenix.Uno.ILocalization __XLua_Gen_Delegate288();
	/// <summary>
	/// The trailing object[] is an ordinary array parameter, not a params array. Callers must build
	/// the array themselves and cannot pass a loose list of extra arguments.
	/// </summary>
	public delegate void __XLua_Gen_Delegate289(object p0, object[] p1);
	public delegate global::UnityEngine.Component __XLua_Gen_Delegate29(object p0, object p1);
	public delegate void __XLua_Gen_Delegate290(object p0, global::Talmenix.Uno.LogLevel p1, object[] p2);
	public delegate float __XLua_Gen_Delegate291(object p0, object p1);
	public delegate Int32 __XLua_Gen_Delegate292(object p0, object p1);
	public delegate global::IniParser.Model.KeyDataCollection __XLua_Gen_Delegate293(object p0);
	public delegate global::Talmenix.Uno.UnoCfg __XLua_Gen_Delegate294();
	public delegate global::IniParser.Model.IniData __XLua_Gen_Delegate295();
	/// <summary>
	/// UnoCfg is used as a type by Delegate294, so UnoCfg.AppClass names a type nested inside it
	/// rather than a namespace path.
	/// </summary>
	public delegate global::Talmenix.Uno.UnoCfg.AppClass __XLua_Gen_Delegate296();
	public delegate System.Collections.Generic.IList<global::Talmenix.Uno.UnoWindow> __XLua_Gen_Delegate297(object p0);
	public delegate global::Talmenix.Uno.UnoWindow __XLua_Gen_Delegate298(object p0);
	public delegate global::Talmenix.Uno.BBJsonObject __XLua_Gen_Delegate299(object p0);
	public delegate void __XLua_Gen_Delegate3(object p0, object p1);
	public delegate void __XLua_Gen_Delegate30(global::UnityEngine.Vector3 p0, global::UnityEngine.Color p1, float p2, float p3, bool p4);
	public delegate System.Collections.Generic.IList<global::Talmenix.Uno.BBJsonObject> __XLua_Gen_Delegate300(object p0);
	public delegate global::Talmenix.Uno.BBJsonObject[] __XLua_Gen_Delegate301(object p0);
	public delegate System.Collections.Generic.IDictionary<string, global::Talmenix.Uno.BBJsonObject> __XLua_Gen_Delegate302(object p0);
	public delegate object __XLua_Gen_Delegate303(object p0, bool p1);
	public delegate char __XLua_Gen_Delegate304(object p0);
	public delegate global::System.Text.Encoding __XLua_Gen_Delegate305(object p0);
	public delegate uint __XLua_Gen_Delegate306(object p0, object p1, object p2);
	public delegate global::UnityEngine.Texture2D __XLua_Gen_Delegate307(object p0, Int32 p1, Int32 p2);
	public delegate void __XLua_Gen_Delegate308(object p0, bool p1, object p2, Int32 p3, Int32 p4);
	public delegate global::UnityEngine.GameObject __XLua_Gen_Delegate309(object p0);
	public delegate void __XLua_Gen_Delegate31(global::UnityEngine.Vector3 p0, float p1, float p2, bool p3);
	/// <summary>
	/// Together with Delegate311 this forms a read/write pair for SimpleTimerMode on an object. One
	/// takes the object and the mode and returns nothing; the other returns the mode from the
	/// object.
	/// </summary>
	public delegate void __XLua_Gen_Delegate310(object p0, global::Talmenix.Uno.SimpleTimerMode p1);
	public delegate global::Talmenix.Uno.SimpleTimerMode __XLua_Gen_Delegate311(object p0);
	public delegate global::Talmenix.Uno.SimpleTimer __XLua_Gen_Delegate312(object p0, float p1, object p2);
	public delegate System.Collections.Generic.IList<global::UnityEngine.EventSystems.RaycastResult> __XLua_Gen_Delegate313(Int32 p0);
	public delegate bool __XLua_Gen_Delegate314(object p0, Int32 p1);
	public delegate void __XLua_Gen_Delegate315(object p0, object p1, bool p2, object p3);
	public delegate void __XLua_Gen_Delegate316(object p0, object p1, object p2, object p3, bool p4);
	public delegate void __XLua_Gen_Delegate317(object p0, object p1, Int32 p2, bool p3);
	public delegate uint __XLua_Gen_Delegate318(global::UnityEngine.Color32 p0, global::Talmenix.Uno.ColorUtil.Format p1);
	public delegate global::UnityEngine.Color __XLua_Gen_Delegate319(object p0, global::Talmenix.Uno.ColorUtil.Format p1);
	public delegate void __XLua_Gen_Delegate32(global::UnityEngine.Bounds p0, global::UnityEngine.Color p1, float p2, bool p3);
	public delegate global::UnityEngine.Color __XLua_Gen_Delegate320(uint p0, global::Talmenix.Uno.ColorUtil.Format p1);
	public delegate bool __XLua_Gen_Delegate321(uint p0, uint p1, global::Talmenix.Uno.ColorUtil.Format p2, byte p3);
	public delegate bool __XLua_Gen_Delegate322(uint p0, uint p1, uint p2, uint p3, uint p4, uint p5, uint p6, uint p7, Int32 p8);
	public delegate string __XLua_Gen_Delegate323(object p0, string[] p1);
	/// <summary>
	/// RaycastHit is a struct, so passing it by ref lets the target fill in the caller's own
	/// variable. Delegate327 receives a RaycastHit by value instead, so changes made to it there
	/// are not seen by the caller.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate324(object p0, ref global::UnityEngine.RaycastHit p1, float p2, Int32 p3);
	public delegate bool __XLua_Gen_Delegate325(object p0, float p1, Int32 p2);
	public delegate bool __XLua_Gen_Delegate326(object p0, ref global::UnityEngine.RaycastHit p1, object p2, float p3, Int32 p4);
	public delegate bool __XLua_Gen_Delegate327(global::UnityEngine.RaycastHit p0, object p1);
	/// <summary>
	/// The RaycastHit[] array variable itself is passed by reference, so the target can replace the
	/// whole array, not only its elements. After the call the caller's variable holds whatever
	/// array the target left in it.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate328(object p0, ref global::UnityEngine.RaycastHit[] p1, object p2, float p3, Int32 p4);
	public delegate bool __XLua_Gen_Delegate329(object p0, ref global::UnityEngine.RaycastHit[] p1, float p2, Int32 p3);
	public delegate void __XLua_Gen_Delegate33(global::UnityEngine.Bounds p0, float p1, bool p2);
	public delegate global::System.Type[] __XLua_Gen_Delegate330(object p0, object p1);
	public delegate global::System.Type __XLua_Gen_Delegate331(object p0, object p1);
	public delegate global::UnityEngine.WWW __XLua_Gen_Delegate332(object p0, object p1);
	public delegate global::System.Collections.IEnumerator __XLua_Gen_Delegate333(object p0, object p1, object p2, object p3);
	public delegate uint __XLua_Gen_Delegate334(global::System.DateTime p0);
	/// <summary>
	/// A uint argument ranges from 0 to 4,294,967,295. A negative int must be cast explicitly
	/// before it can be passed, and under an unchecked cast -1 becomes 4,294,967,295. These three
	/// DateTime and uint shapes take only value types and have no leading object parameter.
	/// </summary>
	public delegate global::System.DateTime __XLua_Gen_Delegate335(uint p0);
	public delegate string __XLua_Gen_Delegate336(global::System.DateTime p0);
	/// <summary>
	/// Transform[] is passed as a reference to the caller's array, so element changes made by the
	/// target are visible to the caller after the call.
	/// </summary>
	public delegate void __XLua_Gen_Delegate337(object p0, global::UnityEngine.Transform[] p1);
	public delegate void __XLua_Gen_Delegate34(object p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Color p2, global::UnityEngine.Vector3 p3, float p4, bool p5);
	public delegate void __XLua_Gen_Delegate35(object p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Vector3 p2, float p3, bool p4);
	public delegate void __XLua_Gen_Delegate36(global::UnityEngine.Matrix4x4 p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Color p2, global::UnityEngine.Vector3 p3, float p4, bool p5);
	public delegate void __XLua_Gen_Delegate37(global::UnityEngine.Matrix4x4 p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Vector3 p2, float p3, bool p4);
	public delegate void __XLua_Gen_Delegate38(global::UnityEngine.Vector3 p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Color p2, float p3, float p4, bool p5);
	public delegate void __XLua_Gen_Delegate39(global::UnityEngine.Vector3 p0, global::UnityEngine.Vector3 p1, float p2, float p3, bool p4);
	public delegate void __XLua_Gen_Delegate4(object p0, object p1, object p2, object p3, float p4);
	public delegate void __XLua_Gen_Delegate40(global::UnityEngine.Vector3 p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Color p2, float p3, bool p4);
	public delegate void __XLua_Gen_Delegate41(global::UnityEngine.Vector3 p0, global::UnityEngine.Vector3 p1, float p2, bool p3);
	public delegate void __XLua_Gen_Delegate42(global::UnityEngine.Vector3 p0, global::UnityEngine.Color p1, float p2);
	public delegate void __XLua_Gen_Delegate43(global::UnityEngine.Vector3 p0, float p1);
	public delegate void __XLua_Gen_Delegate44(global::UnityEngine.Bounds p0, global::UnityEngine.Color p1);
	public delegate void __XLua_Gen_Delegate45(global::UnityEngine.Bounds p0);
	public delegate void __XLua_Gen_Delegate46(object p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Color p2, global::UnityEngine.Vector3 p3);
	public delegate void __XLua_Gen_Delegate47(object p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Vector3 p2);
	public delegate void __XLua_Gen_Delegate48(global::UnityEngine.Matrix4x4 p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Color p2, global::UnityEngine.Vector3 p3);
	public delegate void __XLua_Gen_Delegate49(global::UnityEngine.Matrix4x4 p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Vector3 p2);
	public delegate float __XLua_Gen_Delegate5(object p0);
	public delegate void __XLua_Gen_Delegate50(global::UnityEngine.Vector3 p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Color p2, float p3, float p4);
	public delegate void __XLua_Gen_Delegate51(global::UnityEngine.Vector3 p0, global::UnityEngine.Vector3 p1, float p2);
	public delegate void __XLua_Gen_Delegate52(global::UnityEngine.Vector3 p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Color p2, float p3);
	public delegate void __XLua_Gen_Delegate53(global::UnityEngine.Vector3 p0, global::UnityEngine.Vector3 p1, global::UnityEngine.Color p2);
	public delegate void __XLua_Gen_Delegate54(global::UnityEngine.Vector3 p0, global::UnityEngine.Vector3 p1);
	public delegate string __XLua_Gen_Delegate55(object p0, bool p1);
	public delegate Int32 __XLua_Gen_Delegate56(object p0);
	public delegate void __XLua_Gen_Delegate57(object p0, float p1, float p2, float p3, float p4);
	public delegate global::UnityEngine.GameObject __XLua_Gen_Delegate58(object p0, object p1, object p2, global::UnityEngine.Vector3 p3, bool p4, bool p5);
	public delegate global::UnityEngine.Coroutine __XLua_Gen_Delegate59(object p0, object p1, float p2);
	public delegate void __XLua_Gen_Delegate6(object p0, float p1);
	public delegate global::UnityEngine.Coroutine __XLua_Gen_Delegate60(object p0, object p1, float p2, Int32 p3);
	public delegate void __XLua_Gen_Delegate61(object p0, object p1, object p2);
	public delegate System.Collections.IEnumerator __XLua_Gen_Delegate62(object p0, object p1);
	public delegate System.Collections.IEnumerator __XLua_Gen_Delegate63(object p0, object p1, Int32 p2);
	public delegate object __XLua_Gen_Delegate64(object p0);
	public delegate object __XLua_Gen_Delegate65(object p0, object p1, object p2);
	public delegate global::Talmenix.ReflectionExtensions.ReflectionExtensionsObject __XLua_Gen_Delegate66(object p0);
	/// <summary>
	/// Delegate67 and Delegate68 end with a plain object[] rather than params, like Delegate289.
	/// The argument list for the final slot has to be packed into an array before invoking.
	/// </summary>
	public delegate object __XLua_Gen_Delegate67(object p0, object p1, object[] p2);
	public delegate object __XLua_Gen_Delegate68(object p0, object p1, object p2, object[] p3);
	public delegate object __XLua_Gen_Delegate69(object p0, object p1);
	public delegate global::Talmenix.Uno.IAudioLoader __XLua_Gen_Delegate7(object p0);
	public delegate string __XLua_Gen_Delegate70(object p0, char p1);
	public delegate string __XLua_Gen_Delegate71(object p0, Int32 p1, Int32 p2, object p3);
	public delegate string __XLua_Gen_Delegate72();
	/// <summary>
	/// StringComparison keeps its exact enum type, so callers pass an enum value such as
	/// StringComparison.Ordinal rather than a boxed object.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate73(object p0, object p1, global::System.StringComparison p2);
	public delegate void __XLua_Gen_Delegate74(object p0, global::UnityEngine.Vector3 p1);
	public delegate bool __XLua_Gen_Delegate75(object p0, object p1);
	public delegate void __XLua_Gen_Delegate76(object p0, global::UnityEngine.LayerMask p1);
	public delegate global::System.DateTime __XLua_Gen_Delegate77(object p0);
	public delegate global::Talmenix.Uno.IAppSettingsProvider __XLua_Gen_Delegate78();
	public delegate global::System.Type __XLua_Gen_Delegate79();
	public delegate string __XLua_Gen_Delegate8(object p0);
	public delegate global::Talmenix.Uno.AppSettingsPersistantProvider __XLua_Gen_Delegate80();
	public delegate string[] __XLua_Gen_Delegate81(object p0);
	public delegate bool __XLua_Gen_Delegate82(object p0, object p1, object p2);
	public delegate byte[] __XLua_Gen_Delegate83(object p0, object p1, bool p2);
	public delegate bool __XLua_Gen_Delegate84(object p0, object p1, bool p2);
	public delegate float __XLua_Gen_Delegate85(object p0, object p1, float p2);
	public delegate Int32 __XLua_Gen_Delegate86(object p0, object p1, Int32 p2);
	public delegate string __XLua_Gen_Delegate87(object p0, object p1, object p2);
	public delegate global::Talmenix.Uno.AssetBundleManager.emErrorCode __XLua_Gen_Delegate88(object p0);
	/// <summary>
	/// Delegate88 and Delegate89 form a read/write pair for emErrorCode. One returns the code from
	/// an object, and the other takes an object with a code and returns void. Delegate99 carries
	/// the same code together with an extra object.
	/// </summary>
	public delegate void __XLua_Gen_Delegate89(object p0, global::Talmenix.Uno.AssetBundleManager.emErrorCode p1);
	public delegate global::Talmenix.Uno.AudioChannel __XLua_Gen_Delegate9(object p0);
	public delegate global::Talmenix.Uno.AssetBundleManager.ResourcesManifest __XLua_Gen_Delegate90(object p0);
	public delegate global::Talmenix.Uno.AssetBundleManager.ResourcesPackages __XLua_Gen_Delegate91(object p0);
	/// <summary>
	/// Delegate92 and Delegate93 take an identical parameter list and differ only in returning bool
	/// versus AsyncOperation. A target method must match the return type as well: C# will not bind
	/// a method returning AsyncOperation to Delegate92, since no conversion from AsyncOperation to
	/// bool exists.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate92(object p0, object p1, global::UnityEngine.SceneManagement.LoadSceneMode p2, bool p3, bool p4);
	public delegate global::UnityEngine.AsyncOperation __XLua_Gen_Delegate93(object p0, object p1, global::UnityEngine.SceneManagement.LoadSceneMode p2, bool p3, bool p4);
	public delegate string[] __XLua_Gen_Delegate94(object p0, object p1);
	public delegate System.Collections.Generic.List<string> __XLua_Gen_Delegate95(object p0, object p1);
	/// <summary>
	/// Delegate96 and Delegate97 also share their two object parameters and differ only in the
	/// return type, AssetBundle versus AssetBundleCreateRequest. Each target therefore binds to
	/// just one of them.
	/// </summary>
	public delegate global::UnityEngine.AssetBundle __XLua_Gen_Delegate96(object p0, object p1);
	public delegate global::UnityEngine.AssetBundleCreateRequest __XLua_Gen_Delegate97(object p0, object p1);
	public delegate void __XLua_Gen_Delegate98(object p0, bool p1, bool p2);
	public delegate void __XLua_Gen_Delegate99(object p0, global::Talmenix.Uno.AssetBundleManager.emErrorCode p1, object p2);
}
