// log4net 从 App.config 读取配置
[assembly: log4net.Config.XmlConfigurator(Watch = false)]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("QuariNex.Tests")]
