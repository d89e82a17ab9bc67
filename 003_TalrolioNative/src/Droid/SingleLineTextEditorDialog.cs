/*
 * A modal dialog that edits one string value, either as a free-text field or, when drop-down items
 * are given, as a spinner. Show inflates the layout, fills it from a DialogInfo and wires the
 * handlers. Typing filters the auto-complete items into an overlay list, which ApplySearchMode
 * fades in and out. Update validates the value, awaits the caller's OnValueChanged callback with
 * State, and dismisses only on success. Dismissing drops Info and the cached control references.
 */
using Talrolio.SDK;
using System;
using System.Collections.Generic;
using System.Linq;
using _ResultExtensions = Talrolio.SDK._ResultExtensions;
using IDisposable = System.IDisposable;
using Talrolio.Native.Droid;

using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Android.Text;
using Android.Graphics;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Talrolio.Native.Droid
{
	public class SingleLineTextEditorDialog:BaseDialog
	{
		public SingleLineTextEditorDialog(Activity activity):base("SingleLineTextEditorDialog", activity)
		{
		}

		protected AlertDialog _alertDialog;

		/// <summary>
		/// Each control property looks its view up lazily through the base cache, so it works only
		/// after Show has inflated View.
		/// </summary>
		protected Spinner txtSpinner
		{
		  get
		  {
		    return this.GetControl<Spinner>(Resource.Id.txtSpinner);
		  }
		}

		protected EditText txtEdit
		{
		  get
		  {
		    return this.GetControl<EditText>(Resource.Id.txtEdit);
		  }
		}

		protected TextView lblValidation
		{
		  get
		  {
		    return this.GetControl<TextView>(Resource.Id.lblValidation);
		  }
		}

		protected TextView lblTitle
		{
		  get
		  {
		    return this.GetControl<TextView>(Resource.Id.lblTitle);
		  }
		}

		protected Button btnCancel
		{
		  get
		  {
		    return this.GetControl<Button>(Resource.Id.btnCancel);
		  }
		}

		protected Button btnUpdate
		{
		  get
		  {
		    return this.GetControl<Button>(Resource.Id.btnUpdate);
		  }
		}

		protected ListView lvSearch
		{
		  get
		  {
		    return this.GetControl<ListView>(Resource.Id.lvSearch);
		  }
		}

		/// <summary>
		/// Caller settings for one Show call. Non-empty DropDownItems replaces the text field with
		/// a spinner, and AutoCompleteItems feeds the search overlay. ValidateMethod returns an
		/// error message, or null or empty to accept. OnValueChanged receives State and the final
		/// value.
		/// </summary>
		public class DialogInfo
		{
			public string InitialValue
			{
				get;
				set;
			}

			public String Title
			{
				get;
				set;
			}

			public Android.Text.InputTypes InputType
			{
				get;
				set;
			}

			public String UpdateText
			{
				get;
				set;
			}

			public String CancelText
			{
				get;
				set;
			}

			public Object State
			{
				get;
				set;
			}

			public String PlaceholderText
			{
				get;
				set;
			}

			public List<SDK.IDPair> DropDownItems
			{
				get;
				set;
			}

			public List<SDK.IDPair> AutoCompleteItems
			{
				get;
				set;
			}

			public Func<Object, String, System.Threading.Tasks.Task<SDK.ActionResult>> OnValueChanged
			{
				get;
				set;
			}

			public Func<String, String> ValidateMethod
			{
				get;
				set;
			}
		}

		public DialogInfo Info
		{
			get;
			set;
		}

		/// <summary>
		/// Set only by the spinner handler, and read by GetValue only while DropDownItems is
		/// non-empty.
		/// </summary>
		SDK.IDPair _selectedDropDownItem=null;

		/// <summary>
		/// The current overlay state. ApplySearchMode compares a requested state with this value to
		/// decide whether to animate.
		/// </summary>
		bool _searching=false;

		/// <summary>
		/// The filtered auto-complete items shown in the overlay. Each text change assigns a new
		/// list, and BindSearchData hands that list to the adapter.
		/// </summary>
		List<Talrolio.SDK.IDPair> _searchData=new List<Talrolio.SDK.IDPair>();

		CoreArrayAdapter<SDK.IDPair> SearchAdapter
		{
			get;
			set;
		}

		public void Show(DialogInfo info)
		{
			ExecuteMethod("Show", () =>
			{
				var builder=new AlertDialog.Builder(Activity,Resource.Style.FloatingDialogTheme);
				// View must be inflated before any control property is read, because GetControl
				// searches inside View.
				View=Activity.LayoutInflater.Inflate(Resource.Layout.Dialog_SingleLineTextEditor, null);
				this.Info=info;				
				txtEdit.Text=Info.InitialValue;

				lblValidation.SetHidden(true);
				lblValidation.Text=String.Empty;
				lblTitle.Text=Info.Title;
				txtEdit.InputType=Info.InputType;
				txtEdit.Hint=Info.PlaceholderText;
				btnCancel.Text=Info.CancelText;
				btnUpdate.Text=Info.UpdateText;
				txtEdit.TextChanged+=txtText_TextChanged;
				txtEdit.EditorAction+=txtEdit_EditorAction;
				btnUpdate.Click+=btnUpdate_Click;
				btnCancel.Click+=btnCancel_Click;

				// The spinner starts gone. When DropDownItems is present, the spinner is shown and
				// the text field hidden, so the value comes from _selectedDropDownItem.
				txtSpinner.SetGone(true);
				if (Info.DropDownItems!=null && Info.DropDownItems.Count>0)
				{
				  txtSpinner.SetGone(false);
				  txtEdit.SetGone(true);
				  txtSpinner.Adapter=new ArrayAdapter<SDK.IDPair>(Activity, Resource.Layout.spinner_item, Info.DropDownItems.ToArray());
				  (txtSpinner.Adapter as ArrayAdapter<SDK.IDPair>).SetDropDownViewResource(Resource.Layout.spinner_item_dropdown);
				  txtSpinner.ItemSelected+=txtSpinner_ItemSelected;
				}
				// With no argument, ApplySearchMode applies the current _searching state without
				// animating, which hides the overlay on a first showing.
				ApplySearchMode();
				_alertDialog=builder.SetView(View).Create();
				_alertDialog.DismissEvent+=_alertDialog_DismissEvent;				
				_alertDialog.Show();
			});
		}

		public void SearchCellSelected(SDK.IDPair pair)
		{
			ExecuteMethod("SearchCellSelected", () =>
			{
				if (pair!=null)
				{
				  txtEdit.Text=pair.name;
				  ApplySearchMode(false);
				}
			});
		}

		/// <summary>
		/// Precedence runs: spinner selection (only while drop-down items exist), then the text
		/// field, then InitialValue, then empty. For example, with items [A, B] and B selected,
		/// this returns B's name even though the hidden text field still holds InitialValue.
		/// </summary>
		public String GetValue()
		{
			return ExecuteFunction<String>("GetValue",()=>
			{
			  if (_selectedDropDownItem!=null && Info.DropDownItems!=null && Info.DropDownItems.Count>0)
			  {
			    return _selectedDropDownItem.name;
			  }
			  if (txtEdit!=null)
			    return txtEdit.Text;

			  if (Info!=null)
			    return Info.InitialValue;

			  return String.Empty;
			});
		}

		/// <summary>
		/// A failed validation shows its message and keeps the dialog open. With no OnValueChanged,
		/// success stays true and the dialog closes at once. A failed result or an exception shows
		/// an error through the HUD and leaves the dialog open for another try.
		/// </summary>
		protected void DoUpdate()
		{
			ExecuteMethodAsync("DoUpdate", async () =>
			{
				HideKeyboard();
				if (Info.ValidateMethod!=null)
				{
				  var message=Info.ValidateMethod(this.GetValue());
				  if (!String.IsNullOrEmpty(message))
				  {
				    lblValidation.Text=message;
				    lblValidation.SetHidden(false);
				    return;
				  }
				}

				var success=true;
				if (Info.OnValueChanged!=null)
				{
				  try
				  {
				    HUD.Show(Activity, Container.TalrolioApp.GetLocalizedText(I18NToken.Updating,"Updating.."));
				    var result=await Info.OnValueChanged(Info.State, this.GetValue());
				    HUD.Dismiss();
				    if (!result.IsSuccess())
				    {
				      success=false;
				      HUD.ShowErrorWithStatus(Activity, result.GetMessage("Error Processing Request"), 2400);
				    }
				    else
				    {
				      success=true;
				    }
				  }
				  catch (Exception e)
				  {
				    HUD.ShowErrorWithStatus(Activity, e.Message, 2400);
				    success=false;
				  }
				}
				if (success)
				  _alertDialog.Dismiss();
			});
		}

		protected void CancelSearch()
		{
			ApplySearchMode(false);
		}

		protected void ApplySearchMode()
		{
			ApplySearchMode(null);
		}

		/// <summary>
		/// When a different state is requested, it records the state, makes the list visible and
		/// fades it to full or zero opacity. The animation-end handler then calls the no-argument
		/// overload, which settles visibility, binds the data or hides the keyboard for the new
		/// state. A null or unchanged request skips the animation and settles directly.
		/// </summary>
		protected void ApplySearchMode(bool? searching)
		{
			ExecuteMethod("ApplySearchMode", () =>
			{
			  if (searching.HasValue && searching.Value!=_searching)
			  {
			    _searching=searching.Value;
			    // The list is made visible even for a fade-out so the fade can be seen; the
			    // settling pass afterwards hides it.
			    lvSearch.SetGone(false);
			    if (!_searching)
			    {
			      HideKeyboard();
			      txtEdit.ClearFocus();
			    }
			    // Declared before assignment so the lambda can refer to itself when unsubscribing.
			    EventHandler onCompleteClosure=null;
			    onCompleteClosure=(o,s) =>
			    {
			      base.ExecuteMethod("onCompleteClosure", () =>
			      {
				var set=(o as Android.Animation.AnimatorSet);
				// The handler detaches itself only when the sender is an AnimatorSet.
				if (set!=null)
				  set.AnimationEnd-=onCompleteClosure;
				ApplySearchMode();
			      });
			    };
			    if (_searching)
			    {	
			      var animator=new DroidAnimator(lvSearch).Begin()
				.SetDefaultDuration(0.5)
				.SetDefaultInterpolation(AnimationInterpolation.Linear)
				.FadeTo(null,1.0f).Commit();
			      animator.AnimationEnd+=onCompleteClosure;
			      animator.Start();
			    }
			    else
			    {
			      var animator=new DroidAnimator(lvSearch).Begin()
				.SetDefaultDuration(0.5)
				.SetDefaultInterpolation(AnimationInterpolation.Linear)
				.FadeTo(null,0.0f).Commit();
			      animator.AnimationEnd+=onCompleteClosure;
			      animator.Start();
			    }
			  }
			  else 
			  {
			    if (_searching)
			    {
			      lvSearch.Alpha=1f;
			      lvSearch.SetGone(false);
			      BindSearchData();
			    }
			    else
			    {
			      lvSearch.Alpha=0f;
			      lvSearch.SetGone(true);
			    }
			    if (!_searching)
			    {
			      HideKeyboard();
			      txtEdit.ClearFocus();
			    }
			    else
			    {
			    
			    // In search mode, focus goes back to the text field so typing can continue while
			    // the overlay shows.
			    txtEdit.RequestFocus(FocusSearchDirection.Down);
			    }
			  }
			});
		}

		public void BindSearchData()
		{
			// On first use it creates the adapter; after that it swaps in the current _searchData
			// and notifies the list. The work is posted to the UI thread.
			ExecuteMethodOnMainThread("BindSearchData", () =>
			{
			  if (SearchAdapter==null)
			  {
			    SearchAdapter=new CoreArrayAdapter<SDK.IDPair>(this, Activity, _searchData, SearchCellCreate, SearchCellGetType);
			    lvSearch.Adapter=SearchAdapter;
			  }
			  else
			  {
			    SearchAdapter.ReplaceData(_searchData);
			    SearchAdapter.NotifyDataSetChanged();
			  }
			});
		}

		/// <summary>
		/// Every position gets a CellIDPair, so the list has a single cell type, which
		/// SearchCellGetType also reports.
		/// </summary>
		private CoreCell<SDK.IDPair> SearchCellCreate(int position, View convertView, ViewGroup parent)
		{
			return ExecuteFunction<CoreCell<SDK.IDPair>>("SearchCellCreate", () =>
			{
			  var val=_searchData[position];
			  var cell=new CellIDPair();
			  return cell;
			});
		}

		private Type SearchCellGetType(int position)
		{
			return ExecuteFunction<Type>("SearchCellGetType", () =>
			{
				  var val=_searchData[position];
				  return typeof(CellIDPair);
			});
		}

		void btnUpdate_Click (object sender, EventArgs e)
		{
			ExecuteMethod("btnUpdate_Click", () =>
			{
				DoUpdate();
			});
		}

		void btnCancel_Click (object sender, EventArgs e)
		{
			ExecuteMethod("btnCancel_Click", () =>
			{
				_alertDialog.Dismiss();
			});
		}

		/// <summary>
		/// Clears Info and the cached controls, so a later Show looks up controls in its own newly
		/// inflated View.
		/// </summary>
		void _alertDialog_DismissEvent (object sender, EventArgs e)
		{
			ExecuteMethod("_alertDialog_DismissEvent", () =>
			{
				Info=null;
				ClearControlReferences();
			});
		}

		/// <summary>
		/// Any edit hides the validation message. With auto-complete items, it keeps those whose
		/// name contains the typed text, ignoring case: typing "an" keeps "Canada" and "Japan" but
		/// drops "Peru". It then requests search mode, which animates only if the overlay was not
		/// already showing.
		/// </summary>
		void txtText_TextChanged (object sender, Android.Text.TextChangedEventArgs e)
		{
			ExecuteMethod("txtText_TextChanged", () =>
			{
				lblValidation.SetHidden(true);
				if (Info.AutoCompleteItems!=null && Info.AutoCompleteItems.Count>0)
				{
				_searchData=Info.AutoCompleteItems.Where(x=>x.name.ToLower().Contains(txtEdit.Text.ToLower())).ToList();
				  ApplySearchMode(true);
				}
			});
		}

		void txtSpinner_ItemSelected (object sender, AdapterView.ItemSelectedEventArgs e)
		{
			ExecuteMethod("txtSpinner_ItemSelected", () =>
			{
			  // Indexes DropDownItems by the spinner position, which relies on the adapter having
			  // been built from the same list in the same order.
			  SDK.IDPair item= Info.DropDownItems[txtSpinner.SelectedItemPosition] as SDK.IDPair;
			  this._selectedDropDownItem=item;
			});
		}

		/// <summary>
		/// Done, Next or Go on the keyboard closes the search overlay; any other action is ignored.
		/// </summary>
		void txtEdit_EditorAction (object sender, TextView.EditorActionEventArgs e)
		{
			ExecuteMethod("txtEdit_EditorAction", () =>
			{
			  if (e.ActionId==Android.Views.InputMethods.ImeAction.Done ||
			    e.ActionId==Android.Views.InputMethods.ImeAction.Next ||
			    e.ActionId== Android.Views.InputMethods.ImeAction.Go)
			  {
			    CancelSearch();				
			  }
			});
		}
	}

}
