/*
 * Minimal IEntityViewModel holding an arbitrary entity object; its Validate check accepts
 * everything.
 */
namespace FenviRa
{
    #region EntityViewModel:
    public class EntityViewModel : IEntityViewModel
    {
              

        private object _Entity;
        public object Entity { get { return _Entity; } set { _Entity = value; } }


        protected bool Validate()
        {
            return true;
        }
    }
    #endregion
}
