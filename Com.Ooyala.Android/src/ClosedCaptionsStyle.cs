/*
 * Exposes a Java closed-caption style object to C# through JNI, reading and writing the Java
 * object's fields directly rather than keeping managed copies. The Java class handle and every
 * field or method ID are looked up the first time they are needed, cached in static fields, and
 * reused afterwards. The constructor creates the Java peer, and each property then goes through
 * Handle to that peer. The nested enum wrapper reads its constants from static Java fields and
 * lists them through the Java values() method.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.Graphics;

namespace Com.Ooyala.Android
{
	// <summary>
	// The class that is responsible for managing the state of closed captions style state.
	// </summary>
	[Register("com/ooyala/android/ClosedCaptionsStyle", DoNotGenerateAcw = true)]
	public class ClosedCaptionsStyle : Java.Lang.Object
	{
		[Register("CC_FONT_SP")]
		public const int CcFontSp = 16;

		/// <summary>
		/// This is the JNI type descriptor of the nested enum. The presentationStyle field, the
		/// enum's static constants and values() all use it; values() returns "()[" plus this
		/// descriptor.
		/// </summary>
		private const string PresentationSignature = "Lcom/ooyala/android/ClosedCaptionsStyle$OOClosedCaptionPresentation;";

		/// <summary>
		/// Each field-ID cache starts as IntPtr.Zero and is filled once by FieldId on first use.
		/// </summary>
		private static IntPtr backgroundColor_jfieldId;
		private static IntPtr backgroundOpacity_jfieldId;
		private static IntPtr bottomMargin_jfieldId;
		private static IntPtr edgeColor_jfieldId;
		private static IntPtr edgeType_jfieldId;
		private static IntPtr presentationStyle_jfieldId;
		private static IntPtr textColor_jfieldId;
		private static IntPtr textFont_jfieldId;
		private static IntPtr textOpacity_jfieldId;
		private static IntPtr textSize_jfieldId;
		internal static IntPtr java_class_handle;
		private static IntPtr id_ctor_Landroid_content_Context_;

		internal static IntPtr class_ref
		{
			// FindClass stores the handle in java_class_handle, so later reads reuse the cached
			// class.
			get { return JNIEnv.FindClass("com/ooyala/android/ClosedCaptionsStyle", ref java_class_handle); }
		}

		/// <summary>
		/// These tell the Java.Lang.Object base which Java class and managed type this binding
		/// stands for.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(ClosedCaptionsStyle); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over
		/// ownership of that handle.
		/// </summary>
		protected ClosedCaptionsStyle(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		public ClosedCaptionsStyle(Context context)
			:base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation runs only while Handle is still zero, so an instance that already has a
			// Java peer is not created a second time.
			if (Handle == IntPtr.Zero) 
			{
				const string __id = "(Landroid/content/Context;)V";
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", __id);
				// This local reference to the context is released in the finally block, whether or
				// not creation throws.
				IntPtr native_context = JNIEnv.ToLocalJniHandle(context);
				try
				{
					// Creation is two-step: StartCreateInstance allocates and SetHandle takes
					// ownership of the returned local reference, then FinishCreateInstance runs
					// the Java constructor on that handle.
					SetHandle(JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue(native_context)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue(native_context));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_context);
				}
			}
		}

		/// <summary>
		/// This is a lazy lookup. The first call with backgroundColor_jfieldId at zero queries
		/// GetFieldID and stores the ID; a second call returns the stored ID with no JNI lookup.
		/// </summary>
		private static IntPtr FieldId(ref IntPtr fieldId, string name, string signature)
		{
			if (fieldId == IntPtr.Zero)
				fieldId = JNIEnv.GetFieldID(class_ref, name, signature);
			return fieldId;
		}

		[Register("backgroundColor")]
		public int BackgroundColor
		{
			// The descriptor "I" means a Java int; every read and write goes straight to the Java
			// field.
			get { return JNIEnv.GetIntField(Handle, FieldId(ref backgroundColor_jfieldId, "backgroundColor", "I")); }
			set { JNIEnv.SetField(Handle, FieldId(ref backgroundColor_jfieldId, "backgroundColor", "I"), value); }
		}

		[Register("backgroundOpacity")]
		public int BackgroundOpacity
		{
			get { return JNIEnv.GetIntField(Handle, FieldId(ref backgroundOpacity_jfieldId, "backgroundOpacity", "I")); }
			set { JNIEnv.SetField(Handle, FieldId(ref backgroundOpacity_jfieldId, "backgroundOpacity", "I"), value); }
		}

		[Register("bottomMargin")]
		public int BottomMargin
		{
			get { return JNIEnv.GetIntField(Handle, FieldId(ref bottomMargin_jfieldId, "bottomMargin", "I")); }
			set { JNIEnv.SetField(Handle, FieldId(ref bottomMargin_jfieldId, "bottomMargin", "I"), value); }
		}

		[Register("edgeColor")]
		public int EdgeColor
		{
			get { return JNIEnv.GetIntField(Handle, FieldId(ref edgeColor_jfieldId, "edgeColor", "I")); }
			set { JNIEnv.SetField(Handle, FieldId(ref edgeColor_jfieldId, "edgeColor", "I"), value); }
		}

		[Register("edgeType")]
		public int EdgeType
		{
			get { return JNIEnv.GetIntField(Handle, FieldId(ref edgeType_jfieldId, "edgeType", "I")); }
			set { JNIEnv.SetField(Handle, FieldId(ref edgeType_jfieldId, "edgeType", "I"), value); }
		}

		[Register("presentationStyle")]
		public OOClosedCaptionPresentation PresentationStyle
		{
			get
			{
				IntPtr native_value = JNIEnv.GetObjectField(Handle, FieldId(ref presentationStyle_jfieldId, "presentationStyle", PresentationSignature));
				// TransferLocalRef hands the local reference from GetObjectField to the wrapper,
				// so it is not leaked.
				return GetObject<OOClosedCaptionPresentation>(native_value, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// The field ID is resolved before the local reference is made, so a failed lookup
				// leaves nothing to release.
				IntPtr fieldId = FieldId(ref presentationStyle_jfieldId, "presentationStyle", PresentationSignature);
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try
				{
					JNIEnv.SetField(Handle, fieldId, native_value);
				}
				finally
				{
					// After SetField the Java field holds its own reference, so the temporary
					// local one is deleted even if SetField throws.
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		[Register("textColor")]
		public int TextColor
		{
			get { return JNIEnv.GetIntField(Handle, FieldId(ref textColor_jfieldId, "textColor", "I")); }
			set { JNIEnv.SetField(Handle, FieldId(ref textColor_jfieldId, "textColor", "I"), value); }
		}

		[Register("textFont")]
		public Typeface TextFont
		{
			get
			{
				// Uses the same get and set pattern as PresentationStyle, with the
				// android.graphics.Typeface descriptor.
				IntPtr native_value = JNIEnv.GetObjectField(Handle, FieldId(ref textFont_jfieldId, "textFont", "Landroid/graphics/Typeface;"));
				return GetObject<Typeface>(native_value, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr fieldId = FieldId(ref textFont_jfieldId, "textFont", "Landroid/graphics/Typeface;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try
				{
					JNIEnv.SetField(Handle, fieldId, native_value);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		[Register("textOpacity")]
		public float TextOpacity
		{
			// The descriptor "F" means a Java float.
			get { return JNIEnv.GetFloatField(Handle, FieldId(ref textOpacity_jfieldId, "textOpacity", "F")); }
			set { JNIEnv.SetField(Handle, FieldId(ref textOpacity_jfieldId, "textOpacity", "F"), value); }
		}

		[Register("textSize")]
		public float TextSize
		{
			get { return JNIEnv.GetFloatField(Handle, FieldId(ref textSize_jfieldId, "textSize", "F")); }
			set { JNIEnv.SetField(Handle, FieldId(ref textSize_jfieldId, "textSize", "F"), value); }
		}

		[Register("com/ooyala/android/ClosedCaptionsStyle$OOClosedCaptionPresentation", DoNotGenerateAcw = true)]
		public sealed class OOClosedCaptionPresentation : Java.Lang.Enum
		{
			/// <summary>
			/// These cache the static field IDs of the three enum constants, each filled on first
			/// access.
			/// </summary>
			private static IntPtr OOClosedCaptionPaintOn_jfieldId;
			private static IntPtr OOClosedCaptionPopOn_jfieldId;
			private static IntPtr OOClosedCaptionRollUp_jfieldId;
			internal static IntPtr java_class_handle;
			private static IntPtr id_valueOf_Ljava_lang_String_;
			private static IntPtr id_values;

			internal static IntPtr class_ref
			{
				get { return JNIEnv.FindClass("com/ooyala/android/ClosedCaptionsStyle$OOClosedCaptionPresentation", ref java_class_handle); }
			}

			protected override IntPtr ThresholdClass
			{
				get { return class_ref; }
			}

			protected override Type ThresholdType
			{
				get { return typeof(OOClosedCaptionPresentation); }
			}

			internal OOClosedCaptionPresentation(IntPtr javaReference, JniHandleOwnership transfer)
				: base(javaReference, transfer)
			{
			}

			/// <summary>
			/// Asking for OOClosedCaptionPopOn the first time looks up its static field ID; later
			/// reads skip that lookup. Every read still fetches the Java constant and wraps it,
			/// taking ownership of the local reference.
			/// </summary>
			private static OOClosedCaptionPresentation StaticValue(ref IntPtr fieldId, string name)
			{
				if (fieldId == IntPtr.Zero)
					fieldId = JNIEnv.GetStaticFieldID(class_ref, name, PresentationSignature);
				IntPtr native_value = JNIEnv.GetStaticObjectField(class_ref, fieldId);
				return GetObject<OOClosedCaptionPresentation>(native_value, JniHandleOwnership.TransferLocalRef);
			}

			[Register("OOClosedCaptionPaintOn")]
			public static OOClosedCaptionPresentation OOClosedCaptionPaintOn
			{
				get { return StaticValue(ref OOClosedCaptionPaintOn_jfieldId, "OOClosedCaptionPaintOn"); }
			}

			[Register("OOClosedCaptionPopOn")]
			public static OOClosedCaptionPresentation OOClosedCaptionPopOn
			{
				get { return StaticValue(ref OOClosedCaptionPopOn_jfieldId, "OOClosedCaptionPopOn"); }
			}

			[Register("OOClosedCaptionRollUp")]
			public static OOClosedCaptionPresentation OOClosedCaptionRollUp
			{
				get { return StaticValue(ref OOClosedCaptionRollUp_jfieldId, "OOClosedCaptionRollUp"); }
			}

			[Register("values", "()[Lcom/ooyala/android/ClosedCaptionsStyle$OOClosedCaptionPresentation;", "")]
			public static OOClosedCaptionPresentation[] Values()
			{
				// The method ID is resolved once and cached in id_values.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[" + PresentationSignature);
				IntPtr native_array = JNIEnv.CallStaticObjectMethod(class_ref, id_values);
				// GetArray turns the Java array into a managed array of wrappers and takes
				// ownership of the array's local reference.
				return (OOClosedCaptionPresentation[])JNIEnv.GetArray(native_array, JniHandleOwnership.TransferLocalRef, typeof(OOClosedCaptionPresentation));
			}
		}
	}
}
