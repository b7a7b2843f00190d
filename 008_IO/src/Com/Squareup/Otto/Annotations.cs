/*
 * Declares .NET bindings for a Java library: two marker attributes tied to Java annotation types,
 * the abstract ThreadEnforcer peer class, and an obsolete alias for it.
 */
namespace Com.Squareup.Otto
{
    /// <summary>
    /// The Annotation attribute maps this marker to the named Java annotation, and the class
    /// carries no data of its own.
    /// </summary>
    [global::Android.Runtime.Annotation ("com.squareup.otto.Produce")]
    public class ProduceAttribute : global::System.Attribute {

        public ProduceAttribute ()
        {
        }
    }

    [global::Android.Runtime.Annotation ("com.squareup.otto.Subscribe")]
    public class SubscribeAttribute : global::System.Attribute {

        public SubscribeAttribute ()
        {
        }
    }

    [global::Android.Runtime.Register("com/squareup/otto/ThreadEnforcer", DoNotGenerateAcw=true)]
    public abstract partial class ThreadEnforcer : global::Java.Lang.Object {

        /// <summary>
        /// An internal constructor keeps subclassing inside this assembly.
        /// </summary>
        internal ThreadEnforcer ()
        {
        }
    }

    /// <summary>
    /// Passing true to Obsolete turns any use into a compile error, and the private constructor
    /// below blocks derivation.
    /// </summary>
    [global::System.Obsolete ("Use the 'ThreadEnforcer' type. This type will be removed in a future release.", true)]
    [global::Android.Runtime.Register ("com/squareup/otto/ThreadEnforcer", DoNotGenerateAcw=true)]
    public abstract class ThreadEnforcerConsts : global::Com.Squareup.Otto.ThreadEnforcer {

        private ThreadEnforcerConsts ()
            : base ()
        {
        }
    }

}
