delegate global::System.IntPtr _JniMarshal_PPIIL_L (global::System.IntPtr jnienv, global::System.IntPtr klass, int p0, int p1, global::System.IntPtr p2);
delegate void _JniMarshal_PPIL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, int p0, global::System.IntPtr p1);
delegate global::System.IntPtr _JniMarshal_PPI_L (global::System.IntPtr jnienv, global::System.IntPtr klass, int p0);
delegate void _JniMarshal_PPI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, int p0);
/// <summary>
/// J maps to a 64-bit long, matching Java's long; declaring it as int would read only part of the
/// value passed.
/// </summary>
delegate void _JniMarshal_PPJ_V (global::System.IntPtr jnienv, global::System.IntPtr klass, long p0);
delegate void _JniMarshal_PPLD_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, double p1);
/// <summary>
/// Returns float, so the native side receives a primitive value and no object reference.
/// </summary>
delegate float _JniMarshal_PPLF_F (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, float p1);
delegate void _JniMarshal_PPLF_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, float p1);
/// <summary>
/// The parameters are one object reference followed by two ints, returning nothing. This matches
/// the Java signature "(Lcom/evvador/android/sdk/inbox/CTInboxMessage;II)V" of onInboxItemClicked.
/// Changing the parameter order or a width, such as int to long, would misread the arguments coming
/// from Java.
/// </summary>
delegate void _JniMarshal_PPLII_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1, int p2);
delegate void _JniMarshal_PPLILLLI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1, global::System.IntPtr p2, global::System.IntPtr p3, global::System.IntPtr p4, int p5);
delegate int _JniMarshal_PPLI_I (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1);
delegate global::System.IntPtr _JniMarshal_PPLI_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1);
delegate void _JniMarshal_PPLI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1);
/// <summary>
/// Z maps to a C# bool standing for a Java boolean, in both arguments and returns.
/// </summary>
delegate bool _JniMarshal_PPLI_Z (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1);
delegate long _JniMarshal_PPLJ_J (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, long p1);
delegate void _JniMarshal_PPLJ_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, long p1);
delegate global::System.IntPtr _JniMarshal_PPLLILL_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, int p2, global::System.IntPtr p3, global::System.IntPtr p4);
delegate global::System.IntPtr _JniMarshal_PPLLI_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, int p2);
/// <summary>
/// This and the next delegate take the same arguments and differ only in their return. The return
/// letter is part of the name, which keeps them as separate types.
/// </summary>
delegate void _JniMarshal_PPLLI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, int p2);
/// <summary>
/// Matches the shape of onActionButtonClick, "(Landroid/content/Context;Landroid/os/Bundle;I)Z":
/// two references and an int, returning a boolean.
/// </summary>
delegate bool _JniMarshal_PPLLI_Z (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, int p2);
/// <summary>
/// Matches the shape of readInputStream,
/// "(Ljava/io/InputStream;Ljava/net/HttpURLConnection;J)L...": two references and a long, returning
/// a reference.
/// </summary>
delegate global::System.IntPtr _JniMarshal_PPLLJ_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, long p2);
delegate global::System.IntPtr _JniMarshal_PPLLLLI_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2, global::System.IntPtr p3, int p4);
delegate global::System.IntPtr _JniMarshal_PPLLLL_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2, global::System.IntPtr p3);
delegate bool _JniMarshal_PPLLLL_Z (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2, global::System.IntPtr p3);
delegate global::System.IntPtr _JniMarshal_PPLLL_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2);
delegate void _JniMarshal_PPLLL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2);
/// <summary>
/// Strings are object references too, so onMessageReceived, "(Context;Bundle;String)Z", reduces to
/// three L arguments and a Z return.
/// </summary>
delegate bool _JniMarshal_PPLLL_Z (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2);
delegate void _JniMarshal_PPLLZ_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, bool p2);
delegate global::System.IntPtr _JniMarshal_PPLL_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1);
delegate long _JniMarshal_PPLL_J (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1);
/// <summary>
/// Matches the shape of onDismissed, "(Ljava/util/Map;Ljava/util/Map;)V": two references and no
/// return.
/// </summary>
delegate void _JniMarshal_PPLL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1);
delegate bool _JniMarshal_PPLL_Z (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1);
delegate global::System.IntPtr _JniMarshal_PPLZ_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1);
delegate void _JniMarshal_PPLZ_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1);
delegate bool _JniMarshal_PPLZ_Z (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1);
delegate int _JniMarshal_PPL_I (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0);
/// <summary>
/// One reference in, one reference out, the shape of handleRequest and toBundle.
/// </summary>
delegate global::System.IntPtr _JniMarshal_PPL_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0);
/// <summary>
/// One reference in, nothing returned, the shape of failureFlush, handleGeoFences and single-string
/// debug.
/// </summary>
delegate void _JniMarshal_PPL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0);
/// <summary>
/// Matches the shape of beforeShow, "(Ljava/util/Map;)Z".
/// </summary>
delegate bool _JniMarshal_PPL_Z (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0);
delegate void _JniMarshal_PPZLL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, bool p0, global::System.IntPtr p1, global::System.IntPtr p2);
delegate void _JniMarshal_PPZL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, bool p0, global::System.IntPtr p1);
/// <summary>
/// Matches the shape of one-boolean callbacks such as onPushPermissionResponse, onInAppsFetched and
/// onNotificationRendered, each "(Z)V".
/// </summary>
delegate void _JniMarshal_PPZ_V (global::System.IntPtr jnienv, global::System.IntPtr klass, bool p0);
delegate double _JniMarshal_PP_D (global::System.IntPtr jnienv, global::System.IntPtr klass);
delegate int _JniMarshal_PP_I (global::System.IntPtr jnienv, global::System.IntPtr klass);
delegate long _JniMarshal_PP_J (global::System.IntPtr jnienv, global::System.IntPtr klass);
/// <summary>
/// Takes no Java arguments and returns an object reference as IntPtr.
/// </summary>
delegate global::System.IntPtr _JniMarshal_PP_L (global::System.IntPtr jnienv, global::System.IntPtr klass);
/// <summary>
/// Only the two pointers and no return, the shape of "()V" methods such as inboxDidInitialize and
/// triggerLocation.
/// </summary>
delegate void _JniMarshal_PP_V (global::System.IntPtr jnienv, global::System.IntPtr klass);
delegate bool _JniMarshal_PP_Z (global::System.IntPtr jnienv, global::System.IntPtr klass);
