// 数据访问类引用的命名空间 Tormetec（其中类型已不在本项目中，各文件所用的 Log、DbHelperMySQL 在别处）
namespace Tormetec
{
}
