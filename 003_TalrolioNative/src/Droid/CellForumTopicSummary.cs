/*
 * Shows one forum topic in a list cell: its name, trimmed description, a follow toggle and, for
 * tab-header topics only, a cover image. BindData fills the labels, then BindCover sizes and loads
 * the cover, caching the computed height on the item. Tapping either follow control runs
 * DoToggleFollow. It flips the favorite flag on the bound topic and rebinds at once, then calls
 * the server; if the call fails or throws, it restores the flag and rebinds again.
 */
using System;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
  public class CellForumTopicSummary : CoreCell<SDK.Models.Thread>
  {
    public CellForumTopicSummary() : base("CellForumTopicSummary")
    {
    }

    protected Android.Widget.LinearLayout vwRoot { get { return GetControl<Android.Widget.LinearLayout>(Resource.Id.vwRoot); } }
    protected Android.Widget.TextView lblText { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblText); } }
    protected Android.Widget.TextView icnHeader { get { return GetControl<Android.Widget.TextView>(Resource.Id.icnHeader); } }
    protected Android.Widget.TextView lblHeader { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblText); } }
    protected Android.Widget.TextView lblSummary { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblSummary); } }
    protected Android.Widget.TextView lblFollowing { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblFollowing); } }
    protected Android.Widget.TextView icnFollowing { get { return GetControl<Android.Widget.TextView>(Resource.Id.icnFollowing); } }
    protected Android.Widget.ImageView imgCover { get { return GetControl<Android.Widget.ImageView>(Resource.Id.imgCover); } }
    protected Android.Widget.RelativeLayout imgContainer { get { return GetControl<Android.Widget.RelativeLayout>(Resource.Id.imgContainer); } }

    public override int ResourceID { get { return Resource.Layout.CellForumTopicSummary; } }

    /// <summary>
    /// Makes EnsureInitialized attach the follow handlers once per cell. BindData runs again on
    /// every rebind, and without this guard each rebind would add another handler, so one tap would
    /// toggle several times.
    /// </summary>
    bool _initialized = false;
    /// <summary>
    /// Set from the owner on each bind. ReBindData passes it back as the owner, so a cell whose
    /// owner is not a TopicDetailActivity rebinds with a null owner.
    /// </summary>
    private TopicDetailActivity _activity;

    void EnsureInitialized()
    {
      ExecuteMethod(nameof(EnsureInitialized), () =>
      {
        if (_initialized) return;
        _initialized = true;
        icnFollowing.Click += ForFollow_Click;
        lblFollowing.Click += ForFollow_Click;
      });
    }

    /// <summary>
    /// Owner is a TopicDetailActivity, or a TopicFragment, for which _activity stays null.
    /// </summary>
    public override void BindData(object owner, Android.Content.Context context, SDK.Models.Thread item)
    {
      ExecuteMethod(nameof(BindData), () =>
      {
        EnsureInitialized();
        Data = item;
        _activity = owner as TopicDetailActivity;

        lblText.Text = item.topic.name;
        lblSummary.Text = item.topic.description.TrimSafe();
        // A missing topic_response counts as not following.
        if (item.topic.topic_response != null && item.topic.topic_response.is_favorite)
        {
          lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Label_Following, "Following");
          icnFollowing.Text = "\uf005";
        }
        else
        {
          lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Label_NotFollowing, "Not Following");
          icnFollowing.Text = "\uf006";          
        }

        BindCover(item);
      });
    }

    protected void BindCover(SDK.Models.Thread item)
    {
      ExecuteMethod(nameof(BindCover), () =>
      {
        // Clears the previous bitmap first, so a reused cell does not show another topic's cover
        // while the new one loads or after the cover is hidden.
        imgCover.SetImageBitmap(null);
        var topicImage = string.Empty;

        // Only tab-header topics get a cover. When both an image and a video exist, the video
        // thumbnail wins because it is assigned last.
        if (item.topic.ui_token == "is_tab_header")
        {
          if (item.topic.image != null) topicImage = item.topic.image.thumb_medium_url;
          if (item.topic.video != null) topicImage = item.topic.video.thumb_medium_url;
        }

        if (string.IsNullOrEmpty(topicImage))
        {
          imgContainer.SetGone(true);
          return;
        }

        int imageHeight = 240;
        int calcHeight = imageHeight;
        // The height is computed once per item and stored as a tag, so later binds of the same
        // item reuse it without measuring the screen again.
        if (!item.TagExists("imageHeight"))
        {
          int displayWidth = Context.GetScreenWidth();
          int displayMaxHeight = Context.GetScreenHeight() - 150;

          System.Drawing.Size wh = System.Drawing.Size.Empty;
          var sizeText = "";
          if (item.topic.image != null) sizeText = item.topic.image.thumb_medium_dimensions;
          if (item.topic.video != null) sizeText = item.topic.video.thumb_medium_dimensions;

          if (CoreUtility.TryParseDimensions(sizeText, out wh))
          {
            // Scales the thumbnail to the screen width less 30, keeping its aspect ratio. For a
            // width of 1080 and dimensions of 640 by 480, (1080 - 30) * 480 / 640 = 787.5, which
            // truncates to 787; the result is then clamped between 3 and the screen height less
            // 150. If the dimensions do not parse, the default 240 is stored.
            int displayHeight = (int)((float)(displayWidth - 30) * (float)wh.Height / wh.Width);
            if (displayHeight < 3) displayHeight = 3;
            if (displayHeight > displayMaxHeight) displayHeight = displayMaxHeight;
            calcHeight = displayHeight;
          }

          item.TagSet("imageHeight", calcHeight.ToString());
        }
        else
        {
          calcHeight = item.TagGetAsInt("imageHeight", imageHeight);
        }

        Container.ImageLoader.DisplayImage(topicImage, imgCover, Container.ImageLoaderDefaultOptions);
        imgContainer.SetGone(false);

        // The container is given the computed height; RequestLayout on the root makes the cell
        // remeasure with it.
        imgContainer.SetLinearLayoutSize(Context, null, calcHeight);
        vwRoot.RequestLayout();
      });
    }


    protected void ReBindData()
    {
      ExecuteMethod(nameof(ReBindData), () =>
      {
        this.BindData(_activity, Context, this.Data);
      });
    }
    protected void DoToggleFollow()
    {
      ExecuteMethodAsync(nameof(DoToggleFollow), async () =>
      {
        // Optimistic update: the flag is flipped and shown before the server call. A missing
        // topic_response is created as not favorite, so the first tap follows.
        var topicDetails = Data.topic;
        if (topicDetails.topic_response == null) topicDetails.topic_response = new TopicResponse() { is_favorite = false };
        var currState = !topicDetails.topic_response.is_favorite;
        topicDetails.topic_response.is_favorite = currState;
        ReBindData();
        try
        {
          var result = await Container.TalrolioApp.ForumTopicFollowUnSafeAsync(topicDetails.faction_id, topicDetails.topic_id, currState, currState);
          // On a failed result, and likewise on an exception below, the flag returns to its prior
          // value, the cell is rebound and the error shows for 2500 ms.
          if (!result.IsSuccess())
          {
            topicDetails.topic_response.is_favorite = !currState;
            ReBindData();
            HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 2500);
          }
        }
        catch (Exception xx)
        {
          topicDetails.topic_response.is_favorite = !currState;
          ReBindData();
          HUD.ShowErrorWithStatus(Context, xx.Message, 2500);
        }

      });
    }

    private void vwRoot_Click(object sender, EventArgs e)
    {
    }

    private void ForFollow_Click(object sender, EventArgs e)
    {
      DoToggleFollow();
    }
  }
}
