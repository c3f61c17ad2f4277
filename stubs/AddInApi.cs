// 代用品：代替交易终端的插件接口（宿主程序的一部分），只含本插件调用的成员。
using System;
using System.Resources;

namespace BRITEZA.DBY.AddIn
{
    ///<summary>
    ///标记宿主要放到工具栏或菜单上的插件项
    ///</summary>
    public class AddInToolStripItemAttribute : Attribute
    {
        public AddInToolStripItemAttribute(string name)
        {
            this.name = name;
        }

        private string name;
        public string Name
        {
            get { return name; }
        }
    }

    ///<summary>
    ///标记由宿主设置的插件参数
    ///</summary>
    public class AddInParameterAttribute : Attribute
    {
    }

    ///<summary>
    ///宿主容器
    ///</summary>
    public interface IAddInContainer
    {
        void LoadDocument(string document);
    }
}

namespace BRITEZA.DBY.IoC
{
    ///<summary>
    ///标记由宿主注入的属性
    ///</summary>
    public class DependencyAttribute : Attribute
    {
    }
}

namespace BRITEZA.DBY.MVC.EventBroker
{
    ///<summary>
    ///标记订阅宿主事件主题的方法
    ///</summary>
    public class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic)
        {
            this.topic = topic;
        }

        private string topic;
        public string Topic
        {
            get { return topic; }
        }
    }
}

namespace BRITEZA.DBY.Entity
{
    ///<summary>
    ///宿主资源（VersionUtility.resx）
    ///</summary>
    public static class VersionUtility
    {
        private static ResourceManager resources = new ResourceManager(typeof(VersionUtility));

        public static T GetObject<T>(string name)
        {
            return (T)resources.GetObject(name);
        }
    }
}

namespace BRITEZA.DBY.Client.Common
{
    // 空的命名空间不进程序集，故留一个空类
    internal class Placeholder
    {
    }
}
