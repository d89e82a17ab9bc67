/*
 * Wraps a Java date-picker dialog fragment for C# through JNI. Each property and method packs its
 * arguments into JValue slots and calls the matching Java method on the wrapped instance. Method
 * IDs and callback delegates are looked up on first use and kept in static fields that all
 * instances share. Calls go both ways: managed callers reach Java through the instance members,
 * and Java reaches managed overrides through the n_ callbacks that the Get...Handler connectors
 * return to the runtime. Nested invoker and implementor classes adapt the two listener interfaces
 * in each direction, and the DateSet event is built on SetOnDateSetListener.
 */
namespace BetterPickers.CalendarDatePickers
{
    using Android.Runtime;
    using Android.Views;
    using Java.Interop;
    using System;

    /// <summary>
    /// A dialog that prompts the user for a date using a CalendarDatePicker
    /// </summary>
    [Register("com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog", DoNotGenerateAcw = true)]
    public class CalendarDatePickerDialog : AndroidX.Fragment.App.DialogFragment,
                                            View.IOnClickListener,
                                            ICalendarDatePickerController
    {
        #region Constructor

        /// <summary>
        /// Public parameterless constructor. It starts the base with a zero handle and then creates
        /// the Java object itself. Which Java class it instantiates depends on whether the runtime
        /// type is exactly this class or a managed subclass.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public CalendarDatePickerDialog() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java peer is already bound to this object, so no second
            // Java instance is created and the constructor returns at once.
            if (Handle != IntPtr.Zero)
                return;
            // A managed subclass has its own Java peer class, so its Java instance is created from
            // GetType() rather than from the base Java class. That is what lets Java-side calls on
            // that object reach the subclass's overrides.
            if (GetType() != typeof(CalendarDatePickerDialog))
            {
                // StartCreateInstance allocates the Java object and returns a local reference, and
                // TransferLocalRef lets SetHandle take it over as this wrapper's handle.
                // FinishCreateInstance then runs the Java constructor with signature "()V", which
                // takes no arguments. Because the handle is set before that constructor runs, Java
                // callbacks made during construction can find this managed object.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
            }
            else
            {
                // The constructor's method ID is resolved once and stored in the static id_ctor.
                // Zero means it has not been looked up yet.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // Exact-type path: the instance is created from the base Java class using the
                // cached constructor ID. It follows the same allocate, set-handle, construct order
                // as the subclass branch.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Retrieves the day of the week that is considered the first day of the week (1 = Sunday,
        /// 7 = Saturday).
        /// </summary>
        public virtual int FirstDayOfWeek
        {
            // Every instance member uses this dispatch. When the runtime type is exactly
            // ThresholdType, a normal virtual JNI call is made. For a managed subclass, a
            // nonvirtual call on ThresholdClass runs the Java class's own implementation. The
            // nonvirtual form matters because the subclass's Java peer would send a virtual call
            // back into the managed override, and an override that calls base would then recurse
            // without end.
            [Register("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler")]
            get
            {
                // id_getFirstDayOfWeek is resolved against class_ref on first use. The subclass
                // branch below looks up its method ID on each call instead of using this cache.
                if (id_getFirstDayOfWeek == IntPtr.Zero)
                    id_getFirstDayOfWeek = JNIEnv.GetMethodID(class_ref, "getFirstDayOfWeek", "()I");
                // Example: for a plain CalendarDatePickerDialog, GetType() and ThresholdType are
                // both typeof(CalendarDatePickerDialog), so CallIntMethod is used. For a class
                // MyDialog : CalendarDatePickerDialog they differ, so CallNonvirtualIntMethod runs
                // the Java getter directly.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getFirstDayOfWeek);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFirstDayOfWeek", "()I"));
            }
            // The setter uses the same dispatch as the getter but passes one int. No range check
            // happens on the managed side, so the value reaches Java exactly as given.
            [Register("setFirstDayOfWeek", "(I)V", "GetSetFirstDayOfWeek_IHandler")]
            set
            {
                if (id_setFirstDayOfWeek_I == IntPtr.Zero)
                    id_setFirstDayOfWeek_I = JNIEnv.GetMethodID(class_ref, "setFirstDayOfWeek", "(I)V");
                // JNI receives arguments as a JValue array in declaration order. The array length
                // must match the single int in the "(I)V" signature.
                JValue[] args = new JValue[1];
                args[0] = new JValue(value);
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setFirstDayOfWeek_I, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFirstDayOfWeek", "(I)V"), args);
            }
        }

        /// <summary>
        /// Retrieves the last year that can be selected (inclusive).
        /// </summary>
        public virtual int MaxYear
        {
            // Only a getter is bound for this property, so changes go through SetYearRange, which
            // sets both ends of the range at once.
            [Register("getMaxYear", "()I", "GetGetMaxYearHandler")]
            get
            {
                if (id_getMaxYear == IntPtr.Zero)
                    id_getMaxYear = JNIEnv.GetMethodID(class_ref, "getMaxYear", "()I");
                // Same lazy ID lookup and type-based dispatch as FirstDayOfWeek. Nothing is cached
                // on the managed side, so every read crosses JNI.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getMaxYear);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMaxYear", "()I"));
            }
        }

        /// <summary>
        /// Retrieve the first year that can be selected (inclusive).
        /// </summary>
        public virtual int MinYear
        {
            // Like MaxYear, this is read-only here and is read from Java on every access.
            [Register("getMinYear", "()I", "GetGetMinYearHandler")]
            get
            {
                if (id_getMinYear == IntPtr.Zero)
                    id_getMinYear = JNIEnv.GetMethodID(class_ref, "getMinYear", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getMinYear);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMinYear", "()I"));
            }
        }

        /// <summary>
        /// Retrieves the currently set day.
        /// </summary>
        public virtual MonthAdapter.CalendarDay SelectedDay
        {
            // The Java object is fetched on every read and wrapped as a managed
            // MonthAdapter.CalendarDay. The property holds no managed copy, so two reads can
            // return different wrappers if Java's selection changes in between.
            [Register("getSelectedDay", "()Lcom/doomonafireball/betterpickers/calendardatepicker/MonthAdapter$CalendarDay;", "GetGetSelectedDayHandler")]
            get
            {
                if (id_getSelectedDay == IntPtr.Zero)
                    id_getSelectedDay = JNIEnv.GetMethodID(class_ref, "getSelectedDay", "()Lcom/doomonafireball/betterpickers/calendardatepicker/MonthAdapter$CalendarDay;");
                // CallObjectMethod returns a local reference. GetObject with TransferLocalRef
                // takes ownership of it, so the caller never deletes that reference. It either
                // wraps the reference or returns the managed peer that already exists for it.
                if (GetType() == ThresholdType)
                    return GetObject<MonthAdapter.CalendarDay>(JNIEnv.CallObjectMethod(Handle, id_getSelectedDay), JniHandleOwnership.TransferLocalRef);
                else
                    return GetObject<MonthAdapter.CalendarDay>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSelectedDay", "()Lcom/doomonafireball/betterpickers/calendardatepicker/MonthAdapter$CalendarDay;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Sets the dialogs callback. Best to use this rather than onAttach or any other fragment
        /// lifecycle method.
        /// </summary>
        [Register("initialize", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;III)V", "GetInitialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_IIIHandler")]
        public virtual void Initialize(BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListener callBack, int year, int monthOfYear, int dayOfMonth)
        {
            // Sends the listener and the three starting values to Java's initialize in one call.
            // monthOfYear uses the same numbering that NewInstance documents, so March is passed
            // as 2. None of the values are validated here.
            if (id_initialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III == IntPtr.Zero)
                id_initialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III = JNIEnv.GetMethodID(class_ref, "initialize", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;III)V");
            // The four JValue slots match the "(L...OnDateSetListener;III)V" signature by
            // position: the listener's Java handle comes first, then the three ints in the order
            // year, monthOfYear, dayOfMonth.
            JValue[] args = new JValue[4];
            args[0] = new JValue(callBack);
            args[1] = new JValue(year);
            args[2] = new JValue(monthOfYear);
            args[3] = new JValue(dayOfMonth);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_initialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "initialize", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;III)V"), args);
        }

        /// <summary>
        /// Builds a CalendarDatePickerDialog with the parameters supplied. This should be called instead of
        /// the constructor.
        /// </summary>
        /// <param name="callBack">How the parent or member is notified.</param>
        /// <param name="year">Initial value.</param>
        /// <param name="monthOfYear">Initial value. Should be zero-based, like Java's Calendar class.</param>
        /// <param name="dayOfMonth">Initial value.</param>
        [Register("newInstance", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;III)Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog;", "")]
        public static CalendarDatePickerDialog NewInstance(BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListener callBack, int year, int monthOfYear, int dayOfMonth)
        {
            // Static factory. It resolves the method with GetStaticMethodID and calls it on
            // class_ref, so there is no instance and no type-based dispatch.
            if (id_newInstance_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III == IntPtr.Zero)
                id_newInstance_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III = JNIEnv.GetStaticMethodID(class_ref, "newInstance", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;III)Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog;");
            JValue[] args = new JValue[4];
            args[0] = new JValue(callBack);
            args[1] = new JValue(year);
            args[2] = new JValue(monthOfYear);
            args[3] = new JValue(dayOfMonth);
            // The returned local reference is handed to GetObject with TransferLocalRef. If the
            // Java object has no managed peer yet, the runtime wraps it through the protected
            // (IntPtr, JniHandleOwnership) constructor.
            return GetObject<CalendarDatePickerDialog>(JNIEnv.CallStaticObjectMethod(class_ref, id_newInstance_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III, args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Called when a view has been clicked.
        /// </summary>
        /// <param name="v">The view that was clicked.</param>
        [Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        public virtual void OnClick(View v)
        {
            // Implements View.IOnClickListener by forwarding the view to Java's onClick. When Java
            // delivers a click to a managed subclass's peer, the call arrives through
            // n_OnClick_Landroid_view_View_, which calls this virtual method. An override
            // therefore runs first and reaches the Java handler only if it calls base.
            if (id_onClick_Landroid_view_View_ == IntPtr.Zero)
                id_onClick_Landroid_view_View_ = JNIEnv.GetMethodID(class_ref, "onClick", "(Landroid/view/View;)V");
            JValue[] args = new JValue[1];
            args[0] = new JValue(v);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onClick_Landroid_view_View_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onClick", "(Landroid/view/View;)V"), args);
        }

        /// <summary>
        /// Part of ICalendarDatePickerController. It passes year, month and day to Java's
        /// onDayOfMonthSelected unchanged, so month keeps whatever numbering the caller used.
        /// </summary>
        [Register("onDayOfMonthSelected", "(III)V", "GetOnDayOfMonthSelected_IIIHandler")]
        public virtual void OnDayOfMonthSelected(int year, int month, int day)
        {
            if (id_onDayOfMonthSelected_III == IntPtr.Zero)
                id_onDayOfMonthSelected_III = JNIEnv.GetMethodID(class_ref, "onDayOfMonthSelected", "(III)V");
            // Three slots in the order year, month, day, matching the "(III)V" signature.
            JValue[] args = new JValue[3];
            args[0] = new JValue(year);
            args[1] = new JValue(month);
            args[2] = new JValue(day);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onDayOfMonthSelected_III, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onDayOfMonthSelected", "(III)V"), args);
        }

        /// <summary>
        /// Also part of ICalendarDatePickerController. It forwards a single year value to Java with
        /// no conversion.
        /// </summary>
        [Register("onYearSelected", "(I)V", "GetOnYearSelected_IHandler")]
        public virtual void OnYearSelected(int year)
        {
            if (id_onYearSelected_I == IntPtr.Zero)
                id_onYearSelected_I = JNIEnv.GetMethodID(class_ref, "onYearSelected", "(I)V");
            JValue[] args = new JValue[1];
            args[0] = new JValue(year);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onYearSelected_I, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onYearSelected", "(I)V"), args);
        }

        /// <summary>
        /// Registers a listener that is notified when the date changes.
        /// </summary>
        [Register("registerOnDateChangedListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V", "GetRegisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_Handler")]
        public virtual void RegisterOnDateChangedListener(BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateChangedListener listener)
        {
            // Passes the listener's Java handle to registerOnDateChangedListener.
            // IOnDateChangedListener extends IJavaObject, which supplies the handle placed in the
            // JValue, so a managed implementation must be a Java-backed object that Java can call
            // back.
            if (id_registerOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ == IntPtr.Zero)
                id_registerOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ = JNIEnv.GetMethodID(class_ref, "registerOnDateChangedListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V");
            JValue[] args = new JValue[1];
            args[0] = new JValue(listener);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_registerOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "registerOnDateChangedListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V"), args);
        }

        /// <summary>
        /// Sets the listener to call when the user selects a date.
        /// </summary>
        /// <param name="listener">On date set listener callback.</param>
        [Register("setOnDateSetListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;)V", "GetSetOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_Handler")]
        public virtual void SetOnDateSetListener(BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListener listener)
        {
            // The DateSet event installs its implementor through this same method. Direct calls
            // here and the event therefore target the same Java setter, and whichever call comes
            // last decides which listener Java holds.
            if (id_setOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_ == IntPtr.Zero)
                id_setOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_ = JNIEnv.GetMethodID(class_ref, "setOnDateSetListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;)V");
            JValue[] args = new JValue[1];
            args[0] = new JValue(listener);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOnDateSetListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;)V"), args);
        }

        /// <summary>
        /// Sets the first and last years which may be selected. The years must be in order.
        /// </summary>
        /// <param name="startYear">First year that can be selected.</param>
        /// <param name="endYear">Last year.</param>
        [Register("setYearRange", "(II)V", "GetSetYearRange_IIHandler")]
        public virtual void SetYearRange(int startYear, int endYear)
        {
            // Both values are passed to Java unchanged, as startYear then endYear. No ordering
            // check happens on the managed side.
            if (id_setYearRange_II == IntPtr.Zero)
                id_setYearRange_II = JNIEnv.GetMethodID(class_ref, "setYearRange", "(II)V");
            JValue[] args = new JValue[2];
            args[0] = new JValue(startYear);
            args[1] = new JValue(endYear);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setYearRange_II, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setYearRange", "(II)V"), args);
        }

        /// <summary>
        /// No arguments are passed, so the CallVoidMethod overloads without a JValue array are
        /// used.
        /// </summary>
        [Register("tryVibrate", "()V", "GetTryVibrateHandler")]
        public virtual void TryVibrate()
        {
            if (id_tryVibrate == IntPtr.Zero)
                id_tryVibrate = JNIEnv.GetMethodID(class_ref, "tryVibrate", "()V");
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_tryVibrate);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "tryVibrate", "()V"));
        }

        /// <summary>
        /// Removes a listener that was registered for date changes.
        /// </summary>
        [Register("unregisterOnDateChangedListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V", "GetUnregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_Handler")]
        public virtual void UnregisterOnDateChangedListener(BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateChangedListener listener)
        {
            // The handle passed here is the listener's Java peer. Passing the same managed
            // instance that was registered therefore gives Java the same object it received at
            // registration.
            if (id_unregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ == IntPtr.Zero)
                id_unregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ = JNIEnv.GetMethodID(class_ref, "unregisterOnDateChangedListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V");
            JValue[] args = new JValue[1];
            args[0] = new JValue(listener);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_unregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "unregisterOnDateChangedListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V"), args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='getFirstDayOfWeek' and count(parameter)=0]"
        [global::Android.Runtime.Register("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler")]
        static System.Delegate GetGetFirstDayOfWeekHandler()
        {
            // Connector named in the getter's Register attribute. The runtime calls it when it
            // binds a managed subclass's Java peer, and it returns the delegate Java invokes for
            // getFirstDayOfWeek. The delegate is built once and then reused from
            // cb_getFirstDayOfWeek.
            if (cb_getFirstDayOfWeek == null)
            {
                // JNINativeWrapper.CreateDelegate wraps n_GetFirstDayOfWeek so that a managed
                // exception thrown inside goes to the runtime's exception handling instead of
                // unwinding into native code. The Func<IntPtr, IntPtr, int> shape matches the JNI
                // call: environment, this, and an int result.
                cb_getFirstDayOfWeek = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetFirstDayOfWeek);
            }

            return cb_getFirstDayOfWeek;
        }

        /// <summary>
        /// Entry point that Java calls. native__this is owned by the calling JNI frame, so
        /// DoNotTransfer keeps the wrapper from deleting it. GetObject finds the managed object
        /// behind the Java instance, and reading FirstDayOfWeek on it runs any managed override.
        /// </summary>
        static int n_GetFirstDayOfWeek(IntPtr jnienv, IntPtr native__this)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FirstDayOfWeek;
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='setFirstDayOfWeek' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("setFirstDayOfWeek", "(I)V", "GetSetFirstDayOfWeek_IHandler")]
        static System.Delegate GetSetFirstDayOfWeek_IHandler()
        {
            // Connector for setFirstDayOfWeek. The Action shape reflects the void return and one
            // int parameter.
            if (cb_setFirstDayOfWeek_I == null)
            {
                cb_setFirstDayOfWeek_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetFirstDayOfWeek_I);
            }

            return cb_setFirstDayOfWeek_I;
        }

        /// <summary>
        /// startOfWeek arrives as the raw int from Java and is assigned through the property, so a
        /// managed override of the setter runs.
        /// </summary>
        static void n_SetFirstDayOfWeek_I(IntPtr jnienv, IntPtr native__this, int startOfWeek)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FirstDayOfWeek = startOfWeek;
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='getMaxYear' and count(parameter)=0]"
        [global::Android.Runtime.Register("getMaxYear", "()I", "GetGetMaxYearHandler")]
        static System.Delegate GetGetMaxYearHandler()
        {
            // Connector for getMaxYear, built and cached like the FirstDayOfWeek getter's.
            if (cb_getMaxYear == null)
            {
                cb_getMaxYear = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetMaxYear);
            }

            return cb_getMaxYear;
        }

        /// <summary>
        /// Returns the managed MaxYear to Java. If a subclass overrides it, that value replaces
        /// Java's own.
        /// </summary>
        static int n_GetMaxYear(IntPtr jnienv, IntPtr native__this)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MaxYear;
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='getMinYear' and count(parameter)=0]"
        [global::Android.Runtime.Register("getMinYear", "()I", "GetGetMinYearHandler")]
        static System.Delegate GetGetMinYearHandler()
        {
            // Connector for getMinYear, with the same single-creation caching.
            if (cb_getMinYear == null)
            {
                cb_getMinYear = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetMinYear);
            }

            return cb_getMinYear;
        }

        /// <summary>
        /// Like n_GetMaxYear, it routes Java's read through the virtual managed property.
        /// </summary>
        static int n_GetMinYear(IntPtr jnienv, IntPtr native__this)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MinYear;
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='getSelectedDay' and count(parameter)=0]"
        [global::Android.Runtime.Register("getSelectedDay", "()Lcom/doomonafireball/betterpickers/calendardatepicker/MonthAdapter$CalendarDay;", "GetGetSelectedDayHandler")]
        static System.Delegate GetGetSelectedDayHandler()
        {
            // The Func returns IntPtr because getSelectedDay returns an object reference rather
            // than a primitive.
            if (cb_getSelectedDay == null)
            {
                cb_getSelectedDay = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSelectedDay);
            }

            return cb_getSelectedDay;
        }

        static IntPtr n_GetSelectedDay(IntPtr jnienv, IntPtr native__this)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The method returns an object to Java, so ToLocalJniHandle turns the managed
            // CalendarDay into a local reference that Java receives as the return value.
            return JNIEnv.ToLocalJniHandle(__this.SelectedDay);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='initialize' and count(parameter)=4 and parameter[1][@type='com.doomonafireball.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateSetListener'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [global::Android.Runtime.Register("initialize", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;III)V", "GetInitialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_IIIHandler")]
        static System.Delegate GetInitialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_IIIHandler()
        {
            // Connector for initialize. Its Action carries the environment, this, the listener
            // handle and three ints.
            if (cb_initialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III == null)
            {
                cb_initialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int>)n_Initialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III);
            }

            return cb_initialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III;
        }

        /// <summary>
        /// The listener arrives as a raw handle. GetObject wraps it as IOnDateSetListener without
        /// taking ownership. For a Java object with no managed peer, that produces an
        /// IOnDateSetListenerInvoker, as the interface's Register attribute names. The values are
        /// then passed to the virtual Initialize.
        /// </summary>
        static void n_Initialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III(IntPtr jnienv, IntPtr native__this, IntPtr native_callBack, int year, int monthOfYear, int dayOfMonth)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            CalendarDatePickerDialog.IOnDateSetListener callBack = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog.IOnDateSetListener>(native_callBack, JniHandleOwnership.DoNotTransfer);
            __this.Initialize(callBack, year, monthOfYear, dayOfMonth);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
        [global::Android.Runtime.Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        static System.Delegate GetOnClick_Landroid_view_View_Handler()
        {
            // Connector for onClick, with one View handle parameter.
            if (cb_onClick_Landroid_view_View_ == null)
            {
                cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnClick_Landroid_view_View_);
            }

            return cb_onClick_Landroid_view_View_;
        }

        /// <summary>
        /// Both the dialog and the clicked view arrive as handles owned by the JNI frame. Both are
        /// looked up with DoNotTransfer before the virtual OnClick runs.
        /// </summary>
        static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_v)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            View v = global::Java.Lang.Object.GetObject<View>(native_v, JniHandleOwnership.DoNotTransfer);
            __this.OnClick(v);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='onDayOfMonthSelected' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("onDayOfMonthSelected", "(III)V", "GetOnDayOfMonthSelected_IIIHandler")]
        static System.Delegate GetOnDayOfMonthSelected_IIIHandler()
        {
            // Connector for onDayOfMonthSelected.
            if (cb_onDayOfMonthSelected_III == null)
            {
                cb_onDayOfMonthSelected_III = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int, int>)n_OnDayOfMonthSelected_III);
            }

            return cb_onDayOfMonthSelected_III;
        }

        /// <summary>
        /// The three ints pass through unchanged to the virtual managed method.
        /// </summary>
        static void n_OnDayOfMonthSelected_III(IntPtr jnienv, IntPtr native__this, int year, int month, int day)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnDayOfMonthSelected(year, month, day);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='onYearSelected' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("onYearSelected", "(I)V", "GetOnYearSelected_IHandler")]
        static System.Delegate GetOnYearSelected_IHandler()
        {
            // Connector for onYearSelected.
            if (cb_onYearSelected_I == null)
            {
                cb_onYearSelected_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_OnYearSelected_I);
            }

            return cb_onYearSelected_I;
        }

        /// <summary>
        /// Forwards Java's call to the virtual OnYearSelected so subclass overrides see it.
        /// </summary>
        static void n_OnYearSelected_I(IntPtr jnienv, IntPtr native__this, int year)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnYearSelected(year);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='registerOnDateChangedListener' and count(parameter)=1 and parameter[1][@type='com.doomonafireball.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateChangedListener']]"
        [global::Android.Runtime.Register("registerOnDateChangedListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V", "GetRegisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_Handler")]
        static System.Delegate GetRegisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_Handler()
        {
            // Connector for registerOnDateChangedListener.
            if (cb_registerOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ == null)
            {
                cb_registerOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_RegisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_);
            }

            return cb_registerOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;
        }

        /// <summary>
        /// The listener handle is wrapped with DoNotTransfer. A Java-only listener becomes an
        /// IOnDateChangedListenerInvoker before it is handed to the virtual register method.
        /// </summary>
        static void n_RegisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            CalendarDatePickerDialog.IOnDateChangedListener listener = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog.IOnDateChangedListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.RegisterOnDateChangedListener(listener);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='setOnDateSetListener' and count(parameter)=1 and parameter[1][@type='com.doomonafireball.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateSetListener']]"
        [global::Android.Runtime.Register("setOnDateSetListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;)V", "GetSetOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_Handler")]
        static System.Delegate GetSetOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_Handler()
        {
            // Connector for setOnDateSetListener.
            if (cb_setOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_ == null)
            {
                cb_setOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_);
            }

            return cb_setOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_;
        }

        /// <summary>
        /// Same wrapping as the register connector, here for IOnDateSetListener.
        /// </summary>
        static void n_SetOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            CalendarDatePickerDialog.IOnDateSetListener listener = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog.IOnDateSetListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnDateSetListener(listener);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='setYearRange' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("setYearRange", "(II)V", "GetSetYearRange_IIHandler")]
        static System.Delegate GetSetYearRange_IIHandler()
        {
            // Connector for setYearRange. It carries two ints after the environment and this
            // handles.
            if (cb_setYearRange_II == null)
            {
                cb_setYearRange_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int>)n_SetYearRange_II);
            }

            return cb_setYearRange_II;
        }

        /// <summary>
        /// Passes startYear and endYear, in that order, to the virtual SetYearRange.
        /// </summary>
        static void n_SetYearRange_II(IntPtr jnienv, IntPtr native__this, int startYear, int endYear)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetYearRange(startYear, endYear);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='tryVibrate' and count(parameter)=0]"
        [global::Android.Runtime.Register("tryVibrate", "()V", "GetTryVibrateHandler")]
        static System.Delegate GetTryVibrateHandler()
        {
            // Connector for tryVibrate. The Action has no parameters beyond the environment and
            // this handles.
            if (cb_tryVibrate == null)
            {
                cb_tryVibrate = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_TryVibrate);
            }

            return cb_tryVibrate;
        }

        /// <summary>
        /// Lets a managed subclass intercept Java's tryVibrate calls through its override.
        /// </summary>
        static void n_TryVibrate(IntPtr jnienv, IntPtr native__this)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.TryVibrate();
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='unregisterOnDateChangedListener' and count(parameter)=1 and parameter[1][@type='com.doomonafireball.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateChangedListener']]"
        [global::Android.Runtime.Register("unregisterOnDateChangedListener", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V", "GetUnregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_Handler")]
        static System.Delegate GetUnregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_Handler()
        {
            // Connector for unregisterOnDateChangedListener.
            if (cb_unregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ == null)
            {
                cb_unregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_UnregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_);
            }

            return cb_unregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;
        }

        /// <summary>
        /// Mirrors the register connector, so a Java-only listener is wrapped as an invoker before
        /// removal is forwarded.
        /// </summary>
        static void n_UnregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            CalendarDatePickerDialog.IOnDateChangedListener listener = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog.IOnDateChangedListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.UnregisterOnDateChangedListener(listener);
        }

        #endregion Methods

        #region Interfaces

        /// <summary>
        /// A callback that notifies clients when the date has been changed.
        /// </summary>
        [Register("com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener", "", "BetterPickers.CalendarDatePickers.CalendarDatePickerDialog/IOnDateChangedListenerInvoker")]
        public interface IOnDateChangedListener : IJavaObject, IDisposable
        {
            /// <summary>
            /// Simple notification that something has changed.
            /// </summary>
            [Register("onDateChanged", "()V", "GetOnDateChangedHandler:BetterPickers.CalendarDatePickers.CalendarDatePickerDialog/IOnDateChangedListenerInvoker, BetterPickers")]
            void OnDateChanged();
        }

        /// <summary>
        /// Listener interface for interaction event for this.
        /// </summary>
        [Register("com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener", "", "BetterPickers.CalendarDatePickers.CalendarDatePickerDialog/IOnDateSetListenerInvoker")]
        public interface IOnDateSetListener : IJavaObject, IDisposable
        {
            /// <summary>
            /// The connector string names IOnDateSetListenerInvoker and the assembly. The runtime
            /// looks there for the handler when a managed class implements this interface, so
            /// Java's onDateSet can reach managed code.
            /// </summary>
            [Register("onDateSet", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog;III)V", "GetOnDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_IIIHandler:BetterPickers.CalendarDatePickers.CalendarDatePickerDialog/IOnDateSetListenerInvoker, BetterPickers")]
            void OnDateSet(CalendarDatePickerDialog p0, int p1, int p2, int p3);
        }

        /// <summary>
        /// Invoker: wraps a Java object that implements OnDateChangedListener but has no managed
        /// class of its own, so managed code can call OnDateChanged on it.
        /// GetObject&lt;IOnDateChangedListener&gt; builds one through the (IntPtr,
        /// JniHandleOwnership) constructor.
        /// </summary>
        [Register("com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener", DoNotGenerateAcw = true)]
        internal class IOnDateChangedListenerInvoker : Java.Lang.Object, IOnDateChangedListener
        {
            /// <summary>
            /// Global reference to the wrapped object's actual Java class, used to resolve method
            /// IDs. It is per instance because different implementing classes can be wrapped.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Connector delegate cache, shared by every invoker of this type.
            /// </summary>
            static Delegate cb_onDateChanged;

            /// <summary>
            /// Method ID cached per instance, since it is resolved against this instance's
            /// class_ref.
            /// </summary>
            IntPtr id_onDateChanged;

            /// <summary>
            /// Returns the managed view of a Java handle as IOnDateChangedListener, applying
            /// whatever ownership the caller gives for that handle.
            /// </summary>
            public static IOnDateChangedListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IOnDateChangedListener>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor receives the handle. If the Java object is not an
            /// OnDateChangedListener, it throws InvalidCastException with the object's Java class
            /// name in the message, so no invoker is built around an unrelated object.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.doomonafireball.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateChangedListener"));
                return handle;
            }

            /// <summary>
            /// Releases the global class reference before base disposal. Zeroing the field keeps a
            /// second Dispose from deleting the same reference again.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// GetObjectClass returns a local reference. It is promoted to a global reference so it
            /// stays valid after the current JNI frame, and the local reference is then deleted to
            /// free its slot.
            /// </summary>
            public IOnDateChangedListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// The threshold members report this object's own class and the invoker type.
            /// OnDateChanged below always makes a virtual call, so Java dispatches to the real
            /// implementation.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return this.class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return typeof(IOnDateChangedListenerInvoker); }
            }

            /// <summary>
            /// Resolved when the invoker type is first initialized. Validate uses it for the
            /// instance check.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass("com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener");

            // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog.OnDateChangedListener']/method[@name='onDateChanged' and count(parameter)=0]"
            [global::Android.Runtime.Register("onDateChanged", "()V", "GetOnDateChangedHandler:BetterPickers.CalendarDatePickers.CalendarDatePickerDialog/IOnDateChangedListenerInvoker, BetterPickers")]
            static System.Delegate GetOnDateChangedHandler()
            {
                // Connector that the runtime uses when a managed class implements
                // IOnDateChangedListener, cached after the first call.
                if (cb_onDateChanged == null)
                {
                    cb_onDateChanged = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnDateChanged);
                }

                return cb_onDateChanged;
            }

            /// <summary>
            /// Called by Java on a managed implementor. It finds that implementor from the handle
            /// and calls its OnDateChanged.
            /// </summary>
            static void n_OnDateChanged(IntPtr jnienv, IntPtr native__this)
            {
                CalendarDatePickerDialog.IOnDateChangedListener __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog.IOnDateChangedListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnDateChanged();
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog.OnDateChangedListener']/method[@name='onDateChanged' and count(parameter)=0]"
            public void OnDateChanged()
            {
                // Managed-to-Java direction: resolves onDateChanged on the wrapped object's class
                // the first time, then calls it virtually with no arguments.
                if (id_onDateChanged == IntPtr.Zero)
                    id_onDateChanged = JNIEnv.GetMethodID(class_ref, "onDateChanged", "()V");
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onDateChanged);
            }

        }

        /// <summary>
        /// A callback that notifies clients when the date has been changed.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog_OnDateChangedListenerImplementor")]
        internal sealed class IOnDateChangedListenerImplementor : global::Java.Lang.Object, IOnDateChangedListener
        {
            /// <summary>
            /// Passed as sender to every handler. The constructor stores whatever the caller
            /// supplies.
            /// </summary>
            object sender;

            /// <summary>
            /// Multicast delegate that handlers are combined onto and removed from. __IsEmpty
            /// reports when it has gone back to null.
            /// </summary>
            public EventHandler Handler;

            /// <summary>
            /// Creates this implementor's Java peer in the same two steps as the dialog
            /// constructor: allocate and take the local reference, then run the no-argument Java
            /// constructor.
            /// </summary>
            public IOnDateChangedListenerImplementor(object sender) : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog_OnDateChangedListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                this.sender = sender;
            }

            public void OnDateChanged()
            {
                // Handler is copied to a local before the null check. A handler removed on another
                // thread between the check and the call therefore cannot cause a
                // NullReferenceException.
                var __h = Handler;
                if (__h != null)
                    __h(sender, new EventArgs());
            }

            /// <summary>
            /// True once the last handler has been subtracted, because a multicast delegate becomes
            /// null when its last entry is removed.
            /// </summary>
            internal static bool __IsEmpty(IOnDateChangedListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Data of the event raised when the user sets a date.
        /// </summary>
        public class DateSetEventArgs : global::System.EventArgs
        {
            /// <summary>
            /// Keeps the four onDateSet arguments unchanged, in the order Java supplied them. P0 to
            /// P3 expose them read-only.
            /// </summary>
            public DateSetEventArgs(CalendarDatePickerDialog p0, int p1, int p2, int p3)
            {
                this.p0 = p0;
                this.p1 = p1;
                this.p2 = p2;
                this.p3 = p3;
            }

            CalendarDatePickerDialog p0;

            public CalendarDatePickerDialog P0
            {
                get { return this.p0; }
            }

            int p1;

            public int P1
            {
                get { return this.p1; }
            }

            int p2;

            public int P2
            {
                get { return this.p2; }
            }

            int p3;

            public int P3
            {
                get { return this.p3; }
            }
        }
        /// <summary>
        /// Invoker for OnDateSetListener. It has the same structure as the date-changed invoker:
        /// validate, hold a global class reference, and call Java virtually.
        /// </summary>
        [Register("com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener", DoNotGenerateAcw = true)]
        internal class IOnDateSetListenerInvoker : Java.Lang.Object, IOnDateSetListener
        {
            /// <summary>
            /// Global reference to the wrapped object's Java class, released in Dispose.
            /// </summary>
            IntPtr class_ref;

            static Delegate cb_onDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_III;

            /// <summary>
            /// Per-instance method ID, resolved against class_ref on the first OnDateSet call.
            /// </summary>
            IntPtr id_onDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_III;

            /// <summary>
            /// Same helper as on the date-changed invoker, typed for IOnDateSetListener.
            /// </summary>
            public static IOnDateSetListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IOnDateSetListener>(handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException unless the handle is an instance of OnDateSetListener,
            /// checked against java_class_ref.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.doomonafireball.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateSetListener"));
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Promotes the object's class to a global reference and frees the local one, as in the
            /// other invoker.
            /// </summary>
            public IOnDateSetListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// The threshold values point at the wrapped object's own class and this invoker type.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return this.class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return typeof(IOnDateSetListenerInvoker); }
            }

            /// <summary>
            /// Resolved once when the type is initialized and used only by Validate.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass("com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener");

            // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog.OnDateSetListener']/method[@name='onDateSet' and count(parameter)=4 and parameter[1][@type='com.doomonafireball.betterpickers.calendardatepicker.CalendarDatePickerDialog'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
            [global::Android.Runtime.Register("onDateSet", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog;III)V", "GetOnDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_IIIHandler:BetterPickers.CalendarDatePickers.CalendarDatePickerDialog/IOnDateSetListenerInvoker, BetterPickers")]
            static System.Delegate GetOnDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_IIIHandler()
            {
                // Connector for managed implementations of onDateSet. Its Action carries the
                // dialog handle and three ints.
                if (cb_onDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_III == null)
                {
                    cb_onDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_III = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int>)n_OnDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_III);
                }

                return cb_onDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_III;
            }

            /// <summary>
            /// Java to managed: the listener and the dialog arrive as handles owned by the JNI
            /// frame. p0 is wrapped as the dialog's managed object without taking ownership, and p1
            /// to p3 pass through unchanged.
            /// </summary>
            static void n_OnDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_III(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
            {
                CalendarDatePickerDialog.IOnDateSetListener __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog.IOnDateSetListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                CalendarDatePickerDialog p0 = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnDateSet(p0, p1, p2, p3);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog.OnDateSetListener']/method[@name='onDateSet' and count(parameter)=4 and parameter[1][@type='com.doomonafireball.betterpickers.calendardatepicker.CalendarDatePickerDialog'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
            public unsafe void OnDateSet(CalendarDatePickerDialog p0, int p1, int p2, int p3)
            {
                // The method ID is resolved on the actual implementing class the first time this
                // instance is used.
                if (id_onDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_III == IntPtr.Zero)
                    id_onDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_III = JNIEnv.GetMethodID(class_ref, "onDateSet", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog;III)V");
                // The four JValue slots are stack-allocated, so no heap array is created.
                // CallVoidMethod reads them during the call, so they do not need to outlive the
                // method.
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                __args[2] = new JValue(p2);
                __args[3] = new JValue(p3);
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onDateSet_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_III, __args);
            }

        }

        /// <summary>
        /// Listener interface for interaction event for this.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog_OnDateSetListenerImplementor")]
        internal sealed class IOnDateSetListenerImplementor : global::Java.Lang.Object, IOnDateSetListener
        {
            /// <summary>
            /// Becomes the sender of each DateSet event. The dialog's factory passes the dialog
            /// itself.
            /// </summary>
            object sender;

            /// <summary>
            /// Typed handler list. Each Java onDateSet call becomes one invocation with a fresh
            /// DateSetEventArgs.
            /// </summary>
            public EventHandler<DateSetEventArgs> Handler;

            /// <summary>
            /// Allocates the Java peer first and runs its no-argument constructor after the handle
            /// is set.
            /// </summary>
            public IOnDateSetListenerImplementor(object sender) : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog_OnDateSetListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                this.sender = sender;
            }

            public void OnDateSet(CalendarDatePickerDialog p0, int p1, int p2, int p3)
            {
                // Snapshots Handler so that a concurrent removal cannot null it between the check
                // and the call.
                var __h = Handler;
                if (__h != null)
                    __h(sender, new DateSetEventArgs(p0, p1, p2, p3));
            }

            /// <summary>
            /// Used by the DateSet remove accessor to decide whether the Java listener can be
            /// cleared.
            /// </summary>
            internal static bool __IsEmpty(IOnDateSetListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        #endregion Interfaces

        #region Events

        /// <summary>
        /// Weak reference to the implementor created for DateSet. EventHelper reads it to find the
        /// implementor already installed, if that object is still alive, instead of creating
        /// another.
        /// </summary>
        WeakReference weak_implementor_SetOnDateSetListener;

        /// <summary>
        /// Subscribing to DateSet installs a single IOnDateSetListenerImplementor through
        /// SetOnDateSetListener and adds the handler to its Handler delegate. Later subscribers
        /// join that same implementor while it is still alive.
        /// </summary>
        public event EventHandler<DateSetEventArgs> DateSet
        {
            // EventHelper receives the weak reference, the factory, the setter that installs a new
            // implementor on the Java side, and the action that adds the handler.
            add { EventHelper.AddEventHandler<IOnDateSetListener, IOnDateSetListenerImplementor>(ref this.weak_implementor_SetOnDateSetListener, __CreateIOnDateSetListenerImplementor, SetOnDateSetListener, __h => __h.Handler += value); }
            // Removal subtracts the handler. When __IsEmpty reports no handlers left, the setter
            // action calls SetOnDateSetListener(null) to clear the Java listener.
            remove { EventHelper.RemoveEventHandler<IOnDateSetListener, IOnDateSetListenerImplementor>(ref this.weak_implementor_SetOnDateSetListener, IOnDateSetListenerImplementor.__IsEmpty, __v => SetOnDateSetListener(null), __h => __h.Handler -= value); }
        }

        /// <summary>
        /// Factory passed to EventHelper. It makes the dialog the sender of every DateSet event.
        /// </summary>
        IOnDateSetListenerImplementor __CreateIOnDateSetListenerImplementor()
        {
            return new IOnDateSetListenerImplementor(this);
        }

        #endregion Events

        // Metadata.xml XPath class reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']"
        internal static IntPtr java_class_handle;

        /// <summary>
        /// FindClass with the ref field looks the Java class up on first access, stores it in
        /// java_class_handle, and returns the stored value after that. Every method ID lookup and
        /// the static NewInstance call go through this property.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog", ref java_class_handle); }
        }

        /// <summary>
        /// Base Java class used as the target of nonvirtual calls from managed subclasses.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every instance member to choose between virtual and
        /// nonvirtual JNI calls.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(CalendarDatePickerDialog); }
        }

        #region Endpoints

        /// <summary>
        /// Used by the runtime to wrap an existing Java object, such as the result of NewInstance
        /// or a handle passed into a callback. It adds nothing beyond what the base does with the
        /// handle.
        /// </summary>
        protected CalendarDatePickerDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Connector delegate caches, null until their Get...Handler first runs. They are static,
        /// so one set serves every instance and subclass.
        /// </summary>
        static Delegate cb_getFirstDayOfWeek;
        static Delegate cb_setFirstDayOfWeek_I;
        static Delegate cb_getMaxYear;
        static Delegate cb_getMinYear;
        static Delegate cb_getSelectedDay;
        static Delegate cb_initialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III;
        static Delegate cb_onClick_Landroid_view_View_;
        static Delegate cb_onDayOfMonthSelected_III;
        static Delegate cb_onYearSelected_I;
        static Delegate cb_registerOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;
        static Delegate cb_setOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_;
        static Delegate cb_setYearRange_II;
        static Delegate cb_tryVibrate;
        static Delegate cb_unregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;

        /// <summary>
        /// JNI method ID caches, zero until first use. A method ID stays valid as long as its class
        /// remains loaded.
        /// </summary>
        static IntPtr id_ctor;
        static IntPtr id_getFirstDayOfWeek;
        static IntPtr id_setFirstDayOfWeek_I;
        static IntPtr id_getMaxYear;
        static IntPtr id_getMinYear;
        static IntPtr id_getSelectedDay;
        static IntPtr id_initialize_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III;
        static IntPtr id_newInstance_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III;
        static IntPtr id_onClick_Landroid_view_View_;
        static IntPtr id_onDayOfMonthSelected_III;
        static IntPtr id_onYearSelected_I;
        static IntPtr id_registerOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;
        static IntPtr id_setOnDateSetListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_;
        static IntPtr id_setYearRange_II;
        static IntPtr id_tryVibrate;
        static IntPtr id_unregisterOnDateChangedListener_Lcom_doomonafireball_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;

        #endregion Endpoints
    }
}
