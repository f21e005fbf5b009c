/// <summary>
/// Numeric values may be stored or sent to devices; keep the existing numbers when adding members.
/// </summary>
public enum E_EA_OSA_TYPE
{
   OSA20=0,OSA30=1,OSA40=2,OSAMAIN=3,
   Other=5,bw=6,WEB21=7,MFP=8,ONEQQ_CARD=9,PRINT=10
}

/// <summary>
/// The numbers are message codes; keep them stable. 1-15 are faults, 16-27 operational warnings,
/// 28-30 status information, 31-34 non-OSA messages.
/// </summary>
public enum E_EA_MESSAGE_TYPE
{
    OSA_SCAN_TROUBLE = 1,      
        //OSA－ 扫描状态 - 故障   
        OSA_PRINT_ENG_TROUBLE = 2,  
        //OSA－ 打印机状态－机身故障    
        OSA_PRINT_ENG_FEEDSYSTEM_TROUBLE = 3,  
        //OSA－ 打印机状态－供纸故障    
        OSA_PRINT_ENG_TRANSPORTSYSTEM_TROUBLE = 4,  
        //OSA－ 打印机状态－HUB故障      
        OSA_SYSTEM_TROUBLE = 5, 
        //OSA－ MFP状态－ 系统故障    
        OSA_LIMITS_REACHED = 6, 
        //OSA－ MFP状态－ 额满故障    
        OSA_CONTROL_SYSTEM_TROUBLE = 7,  
        //OSA－ 打印机状态－CSS子系统故障     
        OSA_PROCESS_CONTROL_TROUBLE = 8,  
        //OSA－ 打印机状态－PCS子系统故障     
        OSA_TONER_TROUBLE = 9,  
        //OSA－ 打印机状态－碳粉故障     
        OSA_DEVELOPER_TROUBLE = 10,  
        //OSA－ 打印机状态－载体故障     
        OSA_OPTIONS_TROUBLE = 11, 
        //OSA－ MFP状态－ 选件故障    
        OSA_NETWORK_TROUBLE = 12, 
        //OSA－ 其它故障－网络故障    
        OSA_FAX_TROUBLE = 13, 
        //OSA－ 其它故障－传真故障     
        OSA_RIC_TROUBLE = 14, 
        //OSA－ 其它故障－接口设备      
        OSA_FATAL_ERROR_OTHER = 15, 
        //OSA－ 其它故障－其它    
        OSA_SCAN_ORG_JAM = 16, 
        //OSA－扫描机状态－  原稿夹住     
        OSA_PRINT_PAPER_JAM = 17,  
        //OSA－打印机状态- 中断处理－打印夹纸     
        OSA_SCAN_ORG_NOTDETECTED = 18, 
        //OSA－扫描机状态－  原稿没有检测到 
        OSA_PRINT_FEEDTRAY = 19,  
        //OSA－打印机状态- 中断处理－供纸台    
        OSA_PRINT_OUTTRAY_FULL = 20, 
        //OSA－打印机状态- 中断处理－排纸台状态，“满额”    
        OSA_OPERATIONAL_ERROR_OTHER = 21, 
        //OSA－ 其它警告－其它    
        OSA_PRINT_TONER_LOW = 22,  
        //OSA－打印机状态- 中断处理－碳粉不足    
        OSA_PRINT_PAPER_LOW = 23, 
        //OSA－打印机状态- 中断处理－  纸不足    
        OSA_PRINT_OUTTRAY_NOTEMPTY = 24,   
        //OSA－打印机状态- 中断处理－没有清空的出纸盘    
        OSA_PRINT_STAPLE = 25, 
        //OSA－打印机状态- 中断处理－装订器    
        OSA_SERVICE_REQUIRED_TROUBLE = 26,  
        //OSA－打印机状态- 中断处理－服务请求    
        OSA_WARNING_OTHER = 27,  
        /// <summary>
        /// Codes 28-30 report device status rather than faults.
        /// </summary>
        OSA_SYS_READY = 28,  
        //OSA－打印机状态- 就绪     
        OSA_SYS_DOOR_OPEN = 29,  
        //OSA－打印机状态- 盖门开    
        OSA_INFO_OTHER = 30,
        //其他提示
        SIMPLEEA_OTHER=31,//其他提示
        /// <summary>
        /// The SIMPLEEA codes start at 31, right after the last OSA code.
        /// </summary>
        SIMPLEEA_LOGINERROR=32,//登陆失败
        SIMPLEEA_SYSERROR=33,//系统故障
        SIMPLEEA_REGISTER_LIMIT=34,//注册权限
}

/// <summary>
/// 0 is black-and-white, the default value of the type.
/// </summary>
public enum E_EA_COLOR_TYPE
{
    BWCOLOR=0,FULLCOLOR=1,COLOR256=2,unknow=3
}

public enum E_EA_DUPLEX_TYPE
{
    /// <summary>
    /// 0 means the duplex mode is not known, so an unset value reads as Unknown.
    /// </summary>
    Unknown=0,SIDED1=1,SIDED2=2,SIDED_BOOKLET2=3,SIDED_TABLET2=4,PAMPHLET=5
}
