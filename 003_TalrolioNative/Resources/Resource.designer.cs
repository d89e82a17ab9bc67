// Made by make-resource-designer.py from aapt2's R.java; do not edit.
namespace Talrolio.Native.Droid
{
    public partial class Resource
    {
        public partial class Animation
        {
            public const int anim_rotate_forever = 2130772008;
            public const int fade_out = 2130772013;
            public const int hold = 2130771977;
            public const int in_bottom = 2130771971;
            public const int pull_from_right = 2130772010;
            public const int pull_up_sheet = 2130771974;
            public const int slide_down = 2130771972;
            public const int slide_in_left = 2130772009;
            public const int slide_out_right = 2130772014;
        }

        public partial class Drawable
        {
            public const int ic_havenicon = 2130837504;
            public const int vegas_big_image = 2130837505;
        }

        public partial class Id
        {
            public const int btnBurger = 2131296256;
            public const int btnExcel = 2131296379;
            public const int btnLogin = 2131296257;
            public const int btnPdf = 2131296391;
            public const int btnPrimary = 2131296581;
            public const int btnPrivacy = 2131296633;
            public const int btnRegister = 2131296258;
            public const int btnTerms = 2131296649;
            public const int btnUpload = 2131296414;
            public const int db_drawer = 2131296259;
            public const int db_frame_center = 2131296260;
            public const int db_frame_right = 2131296261;
            public const int frameCenterContainer = 2131296262;
            public const int icnRotate = 2131296705;
            public const int icnUpload = 2131296712;
            public const int imgAvatar = 2131296263;
            public const int imgCustomHeader = 2131296477;
            public const int imgImage = 2131296607;
            public const int imgMainLogo = 2131296933;
            public const int imgMainText = 2131296934;
            public const int imgVegas = 2131296724;
            public const int lblAccessCode = 2131296264;
            public const int lblAvatar = 2131296265;
            public const int lblCopyright = 2131296590;
            public const int lblDayOfweek = 2131296491;
            public const int lblDelete = 2131296592;
            public const int lblEdit = 2131296597;
            public const int lblExcel = 2131296797;
            public const int lblFilterText = 2131296902;
            public const int lblHeader = 2131296601;
            public const int lblIcon = 2131296606;
            public const int lblLoadMore = 2131296931;
            public const int lblMessage = 2131296266;
            public const int lblName = 2131296605;
            public const int lblPdf = 2131296843;
            public const int lblPercentage = 2131296846;
            public const int lblRecover = 2131296864;
            public const int lblRegister = 2131296866;
            public const int lblSearch = 2131296267;
            public const int lblSettings = 2131296268;
            public const int lblSubHeader = 2131296602;
            public const int lblTermIcon = 2131296811;
            public const int lblText = 2131296650;
            public const int lblTimeAgo = 2131296652;
            public const int lblTitle = 2131296910;
            public const int lvData = 2131296269;
            public const int menu_delete = 2131296962;
            public const int pvUpload = 2131297108;
            public const int srlRefresh = 2131296270;
            public const int tpIndicator = 2131296609;
            public const int txtPassword = 2131296630;
            public const int txtUser = 2131296656;
            public const int vwCommentRoot = 2131297311;
            public const int vwContainer = 2131296450;
            public const int vwFooter = 2131296600;
            public const int vwHeadDivider = 2131296594;
            public const int vwImageContainer = 2131296722;
            public const int vwIndicatorContainer = 2131296610;
            public const int vwPager = 2131296629;
            public const int vwReveal = 2131296640;
            public const int vwRoot = 2131296642;
            public const int vwSpacer = 2131296646;
            public const int vwTop = 2131296271;
            public const int vwTopIcons = 2131296272;
            public const int vwUpload = 2131297321;
            public const int vw_upload_spinner = 2131297322;
        }

        public partial class Layout
        {
            public const int cell_dashboard_menu_button = 2131492864;
            public const int cell_dashboard_menu_header = 2131492865;
            public const int cell_dashboard_menu_talrolio = 2131492866;
            public const int cell_faction = 2131492867;
            public const int DashboardActivity = 2131492868;
            public const int fragment_dashboardmenu = 2131492869;
            public const int fragment_factions = 2131492870;
            public const int fragment_nofactions = 2131492871;
            public const int LoginActivity = 2131493131;
            public const int OnboardIntroActivity = 2131492872;
        }

        public partial class Mipmap
        {
            public const int ic_round_socialhaven = 2130903040;
            public const int ic_socialhaven = 2130903041;
        }
    }
}
