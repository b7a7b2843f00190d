/*
 * Wraps a Java model class that stores a polystar shape's name, Type, animatable values and two
 * flags, and exposes each of them as a .NET property that calls the Java getter through JNI.
 * Building one from .NET creates a new Java object, while the protected handle constructor only
 * wraps a Java object that already exists. Each virtual member is paired with a static n_ callback
 * and a Get…Handler that caches its delegate, so Java calls on a managed subclass come back into
 * the .NET override. All JNI lookups go through the shared _members table, keyed by
 * "name.signature" strings that must match the Java class exactly.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Airbnb.Lottie.Model.Content;

[Register("com/airbnb/lottie/model/content/PolystarShape", DoNotGenerateAcw = true)]
public partial class PolystarShape : Java.Lang.Object, IContentModel
{
    /// <summary>
    /// Cached marshalling delegates, one per overridable Java method. Each stays null until its
    /// Get…Handler is first asked for it, and is then reused for every later registration.
    /// </summary>
    static Delegate cb_getInnerRadius;
    static Delegate cb_getInnerRoundedness;
    static Delegate cb_isHidden;
    static Delegate cb_isReversed;
    static Delegate cb_getName;
    static Delegate cb_getOuterRadius;
    static Delegate cb_getOuterRoundedness;
    static Delegate cb_getPoints;
    static Delegate cb_getPosition;
    static Delegate cb_getRotation;
    static Delegate cb_getType;
    static Delegate cb_toContent_Lcom_airbnb_lottie_LottieDrawable_Lcom_airbnb_lottie_LottieComposition_Lcom_airbnb_lottie_model_layer_BaseLayer_;

    /// <summary>
    /// Holds the JNI class name and the managed type. Member IDs are resolved from it by the
    /// "name.signature" strings below, so a mistyped signature fails when the call runs, not at
    /// build time.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/airbnb/lottie/model/content/PolystarShape", typeof(PolystarShape));

    /// <summary>
    /// JNI handle of the Java class, for code elsewhere in the assembly that needs the raw class
    /// reference.
    /// </summary>
    internal static IntPtr class_ref
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// The InvokeVirtual helpers use the declaring type recorded in this table to tell this exact
    /// class apart from a managed subclass. For a subclass they call the Java method non-virtually,
    /// so a base call from an override does not loop back into that override.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    /// <summary>
    /// ThresholdClass and ThresholdType report the Java class handle and the managed type that the
    /// runtime treats as this binding's own level in the class hierarchy.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override System.Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps an existing Java object from its handle, and no Java constructor runs. The transfer
    /// value says whether this wrapper takes over the reference it is given.
    /// </summary>
    protected PolystarShape(IntPtr javaReference, JniHandleOwnership transfer)
        : base(javaReference, transfer)
    {
    }

    [Register(".ctor", "(Ljava/lang/String;Lcom/airbnb/lottie/model/content/PolystarShape$Type;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;ZZ)V", "")]
    public unsafe PolystarShape(string name, PolystarShape.Type type, Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue points, Com.Airbnb.Lottie.Model.Animatable.IAnimatableValue position, Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue rotation, Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue innerRadius, Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue outerRadius, Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue innerRoundedness, Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue outerRoundedness, bool hidden, bool isReversed)
        : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // The base call passes a zero handle. A nonzero handle at this point means the Java side
        // already created the object and activated this managed peer, so creating a second Java
        // instance must be skipped.
        if (((IJavaObject)this).Handle != IntPtr.Zero)
        {
            return;
        }

        // The name becomes a JNI local string reference, which the finally block deletes whether
        // or not construction throws.
        IntPtr native_name = Android.Runtime.JNIEnv.NewString(name);
        try
        {
            // The eleven slots follow the Java parameter order, with the two bools last as JNI
            // booleans. A null managed argument is sent as a zero handle, so the Java constructor
            // receives null for it.
            JniArgumentValue* __args = stackalloc JniArgumentValue[11];
            __args[0] = new JniArgumentValue(native_name);
            __args[1] = new JniArgumentValue(((object)type)is null ? IntPtr.Zero : ((Java.Lang.Object)type).Handle);
            __args[2] = new JniArgumentValue(((object)points)is null ? IntPtr.Zero : points.Handle);
            // Position is typed by an interface, so the cast to Java.Lang.Object needs an
            // implementation that derives from that class; any other implementer makes the cast
            // throw InvalidCastException.
            __args[3] = new JniArgumentValue(((object)position)is null ? IntPtr.Zero : ((Java.Lang.Object)position).Handle);
            __args[4] = new JniArgumentValue(((object)rotation)is null ? IntPtr.Zero : rotation.Handle);
            __args[5] = new JniArgumentValue(((object)innerRadius)is null ? IntPtr.Zero : innerRadius.Handle);
            __args[6] = new JniArgumentValue(((object)outerRadius)is null ? IntPtr.Zero : outerRadius.Handle);
            __args[7] = new JniArgumentValue(((object)innerRoundedness)is null ? IntPtr.Zero : innerRoundedness.Handle);
            __args[8] = new JniArgumentValue(((object)outerRoundedness)is null ? IntPtr.Zero : outerRoundedness.Handle);
            __args[9] = new JniArgumentValue(hidden);
            __args[10] = new JniArgumentValue(isReversed);
            // GetType is called through object because PolystarShape.GetType hides
            // System.Object.GetType. Passing the runtime type lets StartCreateInstance create the
            // Java object for a managed subclass as well as for this class.
            var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Lcom/airbnb/lottie/model/content/PolystarShape$Type;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;ZZ)V", ((object)this).GetType(), __args);
            // The handle has to be bound before FinishCreateInstance, because that step runs
            // against this wrapper. TransferLocalRef hands the local reference over to the
            // wrapper.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Lcom/airbnb/lottie/model/content/PolystarShape$Type;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;ZZ)V", this, __args);
        }
        finally
        {
            Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
            // Keeps each argument's wrapper reachable until the JNI calls return, so finalization
            // cannot release a handle that was passed in __args.
            GC.KeepAlive(type);
            GC.KeepAlive(points);
            GC.KeepAlive(position);
            GC.KeepAlive(rotation);
            GC.KeepAlive(innerRadius);
            GC.KeepAlive(outerRadius);
            GC.KeepAlive(innerRoundedness);
            GC.KeepAlive(outerRoundedness);
        }
    }

    /// <summary>
    /// Returns the delegate that is registered for getInnerRadius when a managed subclass overrides
    /// InnerRadius. The Register attribute on the getter names this method.
    /// </summary>
    static Delegate GetGetInnerRadiusHandler()
    {
        if (cb_getInnerRadius == null)
        {
            cb_getInnerRadius = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PP_L)n_GetInnerRadius);
        }
        return cb_getInnerRadius;
    }

    /// <summary>
    /// Entry point for Java calls. DoNotTransfer leaves the caller's reference alone, the virtual
    /// property runs any managed override, and the result goes back to Java as a new local
    /// reference.
    /// </summary>
    static IntPtr n_GetInnerRadius(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return Android.Runtime.JNIEnv.ToLocalJniHandle(__this.InnerRadius);
    }

    public virtual unsafe Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue InnerRadius
    {
        [Register("getInnerRadius", "()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", "GetGetInnerRadiusHandler")]
        get
        {
            // Calls the Java getter. The returned local reference becomes owned by the wrapper
            // that GetObject returns.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getInnerRadius.()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", this, null);
            return Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    /// <summary>
    /// Follows the same lazy pattern as the other handlers: the delegate is created on the first
    /// request and returned from the cache after that.
    /// </summary>
    static Delegate GetGetInnerRoundednessHandler()
    {
        if (cb_getInnerRoundedness == null)
        {
            cb_getInnerRoundedness = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PP_L)n_GetInnerRoundedness);
        }
        return cb_getInnerRoundedness;
    }

    /// <summary>
    /// Wraps the Java receiver without taking its reference, and returns the possibly overridden
    /// property value to Java as a fresh local reference.
    /// </summary>
    static IntPtr n_GetInnerRoundedness(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return Android.Runtime.JNIEnv.ToLocalJniHandle(__this.InnerRoundedness);
    }

    public virtual unsafe Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue InnerRoundedness
    {
        [Register("getInnerRoundedness", "()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", "GetGetInnerRoundednessHandler")]
        get
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getInnerRoundedness.()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", this, null);
            return Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    static Delegate GetIsHiddenHandler()
    {
        if (cb_isHidden == null)
        {
            cb_isHidden = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PP_Z)n_IsHidden);
        }
        return cb_isHidden;
    }

    /// <summary>
    /// A bool result needs no reference handling, so the value passes straight back to Java.
    /// </summary>
    static bool n_IsHidden(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return __this.IsHidden;
    }

    public virtual unsafe bool IsHidden
    {
        [Register("isHidden", "()Z", "GetIsHiddenHandler")]
        get
        {
            // The Java boolean is returned directly, and no local reference is created.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("isHidden.()Z", this, null);
        }
    }

    static Delegate GetIsReversedHandler()
    {
        if (cb_isReversed == null)
        {
            cb_isReversed = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PP_Z)n_IsReversed);
        }
        return cb_isReversed;
    }

    static bool n_IsReversed(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return __this.IsReversed;
    }

    public virtual unsafe bool IsReversed
    {
        [Register("isReversed", "()Z", "GetIsReversedHandler")]
        get
        {
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("isReversed.()Z", this, null);
        }
    }

    static Delegate GetGetNameHandler()
    {
        if (cb_getName == null)
        {
            cb_getName = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PP_L)n_GetName);
        }
        return cb_getName;
    }

    static IntPtr n_GetName(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Converts the managed string into a new Java string local reference, which the Java
        // caller then receives.
        return Android.Runtime.JNIEnv.NewString(__this.Name);
    }

    public virtual unsafe string Name
    {
        [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
        get
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getName.()Ljava/lang/String;", this, null);
            // GetString copies the Java string into a .NET string and, because of
            // TransferLocalRef, releases the local reference.
            return Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    static Delegate GetGetOuterRadiusHandler()
    {
        if (cb_getOuterRadius == null)
        {
            cb_getOuterRadius = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PP_L)n_GetOuterRadius);
        }
        return cb_getOuterRadius;
    }

    static IntPtr n_GetOuterRadius(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return Android.Runtime.JNIEnv.ToLocalJniHandle(__this.OuterRadius);
    }

    public virtual unsafe Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue OuterRadius
    {
        [Register("getOuterRadius", "()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", "GetGetOuterRadiusHandler")]
        get
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getOuterRadius.()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", this, null);
            return Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    static Delegate GetGetOuterRoundednessHandler()
    {
        if (cb_getOuterRoundedness == null)
        {
            cb_getOuterRoundedness = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PP_L)n_GetOuterRoundedness);
        }
        return cb_getOuterRoundedness;
    }

    static IntPtr n_GetOuterRoundedness(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return Android.Runtime.JNIEnv.ToLocalJniHandle(__this.OuterRoundedness);
    }

    public virtual unsafe Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue OuterRoundedness
    {
        [Register("getOuterRoundedness", "()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", "GetGetOuterRoundednessHandler")]
        get
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getOuterRoundedness.()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", this, null);
            return Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    static Delegate GetGetPointsHandler()
    {
        if (cb_getPoints == null)
        {
            cb_getPoints = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PP_L)n_GetPoints);
        }
        return cb_getPoints;
    }

    static IntPtr n_GetPoints(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Points);
    }

    public virtual unsafe Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue Points
    {
        [Register("getPoints", "()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", "GetGetPointsHandler")]
        get
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getPoints.()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", this, null);
            return Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    static Delegate GetGetPositionHandler()
    {
        if (cb_getPosition == null)
        {
            cb_getPosition = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PP_L)n_GetPosition);
        }
        return cb_getPosition;
    }

    static IntPtr n_GetPosition(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Position);
    }

    /// <summary>
    /// Exposed as the IAnimatableValue interface because the Java getter returns the
    /// AnimatableValue type; GetObject wraps the result for that interface.
    /// </summary>
    public virtual unsafe Com.Airbnb.Lottie.Model.Animatable.IAnimatableValue Position
    {
        [Register("getPosition", "()Lcom/airbnb/lottie/model/animatable/AnimatableValue;", "GetGetPositionHandler")]
        get
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getPosition.()Lcom/airbnb/lottie/model/animatable/AnimatableValue;", this, null);
            return Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Model.Animatable.IAnimatableValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    static Delegate GetGetRotationHandler()
    {
        if (cb_getRotation == null)
        {
            cb_getRotation = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PP_L)n_GetRotation);
        }
        return cb_getRotation;
    }

    static IntPtr n_GetRotation(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Rotation);
    }

    public virtual unsafe Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue Rotation
    {
        [Register("getRotation", "()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", "GetGetRotationHandler")]
        get
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getRotation.()Lcom/airbnb/lottie/model/animatable/AnimatableFloatValue;", this, null);
            return Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Model.Animatable.AnimatableFloatValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    static Delegate GetGetTypeHandler()
    {
        if (cb_getType == null)
        {
            cb_getType = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PP_L)n_GetType);
        }
        return cb_getType;
    }

    static IntPtr n_GetType(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // __this.GetType() binds to PolystarShape.GetType, not to System.Object.GetType, so Java
        // receives the shape's Type enum value.
        return Android.Runtime.JNIEnv.ToLocalJniHandle(__this.GetType());
    }

    /// <summary>
    /// Hides System.Object.GetType for references typed as PolystarShape. Code that needs the CLR
    /// runtime type must cast to object first, as the constructor does.
    /// </summary>
    [Register("getType", "()Lcom/airbnb/lottie/model/content/PolystarShape$Type;", "GetGetTypeHandler")]
    public virtual unsafe PolystarShape.Type GetType()
    {
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getType.()Lcom/airbnb/lottie/model/content/PolystarShape$Type;", this, null);
        return Java.Lang.Object.GetObject<PolystarShape.Type>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Builds the handler for toContent with the marshaller for three object arguments, which
    /// matches the signature of the n_ToContent callback below.
    /// </summary>
    static Delegate GetToContent_Lcom_airbnb_lottie_LottieDrawable_Lcom_airbnb_lottie_LottieComposition_Lcom_airbnb_lottie_model_layer_BaseLayer_Handler()
    {
        if (cb_toContent_Lcom_airbnb_lottie_LottieDrawable_Lcom_airbnb_lottie_LottieComposition_Lcom_airbnb_lottie_model_layer_BaseLayer_ == null)
        {
            cb_toContent_Lcom_airbnb_lottie_LottieDrawable_Lcom_airbnb_lottie_LottieComposition_Lcom_airbnb_lottie_model_layer_BaseLayer_ = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PPLLL_L)n_ToContent_Lcom_airbnb_lottie_LottieDrawable_Lcom_airbnb_lottie_LottieComposition_Lcom_airbnb_lottie_model_layer_BaseLayer_);
        }
        return cb_toContent_Lcom_airbnb_lottie_LottieDrawable_Lcom_airbnb_lottie_LottieComposition_Lcom_airbnb_lottie_model_layer_BaseLayer_;
    }

    /// <summary>
    /// Wraps each incoming handle without taking ownership, since all four references belong to the
    /// Java caller. The override's result goes back to Java as a new local reference.
    /// </summary>
    static IntPtr n_ToContent_Lcom_airbnb_lottie_LottieDrawable_Lcom_airbnb_lottie_LottieComposition_Lcom_airbnb_lottie_model_layer_BaseLayer_(IntPtr jnienv, IntPtr native__this, IntPtr native_drawable, IntPtr native_composition, IntPtr native_layer)
    {
        var __this = Java.Lang.Object.GetObject<PolystarShape>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var drawable = Java.Lang.Object.GetObject<LottieDrawable>(native_drawable, JniHandleOwnership.DoNotTransfer);
        var composition = Java.Lang.Object.GetObject<LottieComposition>(native_composition, JniHandleOwnership.DoNotTransfer);
        var layer = Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Model.Layer.BaseLayer>(native_layer, JniHandleOwnership.DoNotTransfer);
        return Android.Runtime.JNIEnv.ToLocalJniHandle(__this.ToContent(drawable, composition, layer));
    }

    [Register("toContent", "(Lcom/airbnb/lottie/LottieDrawable;Lcom/airbnb/lottie/LottieComposition;Lcom/airbnb/lottie/model/layer/BaseLayer;)Lcom/airbnb/lottie/animation/content/Content;", "GetToContent_Lcom_airbnb_lottie_LottieDrawable_Lcom_airbnb_lottie_LottieComposition_Lcom_airbnb_lottie_model_layer_BaseLayer_Handler")]
    public virtual unsafe Com.Airbnb.Lottie.Animation.Content.IContent ToContent(LottieDrawable drawable, LottieComposition composition, Com.Airbnb.Lottie.Model.Layer.BaseLayer layer)
    {
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            // Drawable is cast to Java.Lang.Object to read its handle. A null argument is passed
            // as a zero handle.
            __args[0] = new JniArgumentValue(((object)drawable)is null ? IntPtr.Zero : ((Java.Lang.Object)drawable).Handle);
            __args[1] = new JniArgumentValue(((object)composition)is null ? IntPtr.Zero : composition.Handle);
            __args[2] = new JniArgumentValue(((object)layer)is null ? IntPtr.Zero : layer.Handle);
            // Asks the Java object to build its animation content for the given drawable,
            // composition and layer. The result is wrapped as the IContent interface.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("toContent.(Lcom/airbnb/lottie/LottieDrawable;Lcom/airbnb/lottie/LottieComposition;Lcom/airbnb/lottie/model/layer/BaseLayer;)Lcom/airbnb/lottie/animation/content/Content;", this, __args);
            return Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Animation.Content.IContent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the three argument wrappers alive until the Java call has returned.
            GC.KeepAlive(drawable);
            GC.KeepAlive(composition);
            GC.KeepAlive(layer);
        }
    }
}
