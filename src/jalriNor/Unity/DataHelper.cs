using jalriNor.Excel;

namespace jalriNor.Unity
{
    /// <summary>
    /// Finds table rows by the ids the game passes; null when there is none.
    /// </summary>
    public class DataHelper : SingletonScript<DataHelper>
    {
        /// <summary>
        /// Role number n is the row "RoleInfo_0n".
        /// </summary>
        public RoleInfo FindPlayer(int n)
        {
            string id = "RoleInfo_" + n.ToString("00");
            return DataManger.Instance.getDBTable<RoleInfo>().Find(r => r.id == id);
        }

        public SceneInfo FindScene(int id)
        {
            return DataManger.Instance.getDBTable<SceneInfo>().Find(s => s.id == id);
        }

        public TrampolineInfo FindTrampoline(int id)
        {
            return DataManger.Instance.getDBTable<TrampolineInfo>().Find(t => t.id == id);
        }

        public TricksInfo FindTrick(int number)
        {
            return DataManger.Instance.getDBTable<TricksInfo>().Find(t => t.Number == number);
        }
    }
}
