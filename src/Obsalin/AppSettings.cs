/*
 * Holds the program's settings: login name and password, a phone format and a phone-prefix filter,
 * a flag for keeping only customers with a phone number, three minimum/maximum pairs of delays in
 * seconds (list pages, next list page, detail pages) and a URL filter. Each property is a plain
 * get/set over its private field with no checks. The constructor fills in the defaults, so a new
 * instance is usable before any saved values are applied.
 */
using Mapster;

namespace Obsalin
{
    /// <summary>
    /// 应用程序配置类
    /// </summary>
    public class AppSettings
    {
        // 私有字段声明（添加了调试特性）
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PhoneFormat;
        /// <summary>
        /// The attribute hides each backing field from debugger variable windows, so each value is
        /// shown once, through its property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _FilterPhoneInitial;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Username;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Password;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsSaveOnlyHasPhone;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _IntervalListMin;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _IntervalListMax;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _IntervalNextPageMin;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _IntervalNextPageMax;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _IntervalDetailMin;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _IntervalDetailMax;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _FilterUrls;

        /// <summary>
        /// 电话号码格式
        /// </summary>
        public string PhoneFormat              { get => _PhoneFormat              ; set => _PhoneFormat               = value;}

        /// <summary>
        /// 电话号码开头筛选条件
        /// </summary>
        public string FilterPhoneInitial       { get => _FilterPhoneInitial       ; set => _FilterPhoneInitial        = value;}

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username                 { get => _Username                 ; set => _Username                  = value;}

        /// <summary>
        /// 密码
        /// </summary>
        public string Password                 { get => _Password                 ; set => _Password                  = value;}

        /// <summary>
        /// 是否仅保存有联系电话的客户
        /// </summary>
        public bool   IsSaveOnlyHasPhone       { get => _IsSaveOnlyHasPhone       ; set => _IsSaveOnlyHasPhone        = value;}

        /// <summary>
        /// 请求列表页面间隔时间（秒）
        /// </summary>
        public int    IntervalListMin          { get => _IntervalListMin          ; set => _IntervalListMin           = value;}
        
        /// <summary>
        /// 请求列表页面间隔时间（秒）
        /// </summary>
        public int    IntervalListMax          { get => _IntervalListMax          ; set => _IntervalListMax           = value;}

        /// <summary>
        /// 请求列表下一页的间隔时间（秒）
        /// </summary>
        public int    IntervalNextPageMin      { get => _IntervalNextPageMin      ; set => _IntervalNextPageMin       = value;}
        
        /// <summary>
        /// 请求列表下一页的间隔时间（秒）
        /// </summary>
        public int    IntervalNextPageMax      { get => _IntervalNextPageMax      ; set => _IntervalNextPageMax       = value;}

        /// <summary>
        /// 请求详情页面间隔时间（秒）
        /// </summary>
        public int    IntervalDetailMin        { get => _IntervalDetailMin        ; set => _IntervalDetailMin         = value;}
       
        /// <summary>
        /// 请求详情页面间隔时间（秒）
        /// </summary>
        public int    IntervalDetailMax        { get => _IntervalDetailMax        ; set => _IntervalDetailMax         = value;}

        /// <summary>
        /// 过滤网址
        /// </summary>
        public string FilterUrls               { get => _FilterUrls               ; set => _FilterUrls                = value;}

        /// <summary>
        /// 构造函数
        /// </summary>
        public AppSettings()
        {
            // Credentials start as empty strings rather than null, so code that reads them before
            // login is entered gets an empty value.
            Username               = "";
            Password               = "";

            // This default is not a literal. It is the return value of Module1.SERT for the given
            // string and integer, computed again on every construction, so it depends on that
            // method's behaviour.
            PhoneFormat            = Module1.SERT("", 1142871016                                     ); // 默认电话号码格式

            // The prefix-filter default is produced by the same Module1.SERT call pattern as
            // PhoneFormat, with different arguments.
            FilterPhoneInitial     = Module1.SERT("蹣蹡蹨蹡蹢", 121998938                              ); // 手机号开头过滤条件

            // With false as the default, customers are kept whether or not they have a contact
            // phone.
            IsSaveOnlyHasPhone     = false; // 只保存有电话的客户

            // The list-page delay range defaults to 1 to 5 seconds. The setters do not check that
            // Min is no greater than Max, so keeping each pair ordered is up to whoever assigns
            // them.
            IntervalListMin        = 1; // 请求列表页面间隔时间（秒）

            IntervalListMax        = 5; // 请求列表页面间隔时间（秒）

            // The next-page pair uses the same 1 to 5 second default as the list-page pair but is
            // a separate setting, so the two can be changed independently.
            IntervalNextPageMin    = 1; // 请求列表下一页的间隔时间（秒）

            IntervalNextPageMax    = 5; // 请求列表下一页的间隔时间（秒）

            // The detail-page pair defaults to 1 to 5 seconds, and its setters have no ordering
            // check either.
            IntervalDetailMin      = 1; // 请求详情页面间隔时间（秒）

            IntervalDetailMax      = 5; // 请求详情页面间隔时间（秒）

            // The URL filter default also comes from Module1.SERT, like PhoneFormat and
            // FilterPhoneInitial.
            FilterUrls             = Module1.SERT("", 1538674036                                     ); // 过滤网址
        }
    }
}
