// SHChangeNotify 的参数 (DesktopRefurbish 使用), 取值为 shell32 的 SHCNE_/SHCNF_ 常量
public enum HChangeNotifyEventID
{
    /// <summary>文件类型关联已改变</summary>
    SHCNE_ASSOCCHANGED = 0x08000000
}

public enum HChangeNotifyFlags
{
    /// <summary>dwItem1、dwItem2 为 ITEMIDLIST</summary>
    SHCNF_IDLIST = 0x0000
}
