// Namespaces that the files import and use nothing from.
namespace jalriNor.Datas.Types { }
namespace jalriNor.Utilitys.Events { }
namespace jalriNor.Utilitys.Serialization { }
namespace yX.Devs { }
namespace DoodleMan { }
namespace TaskEngine { }
namespace DG.Tweening { }
