/*
 * Turns the public properties of an object or type into Metadata through reflection, either singly
 * by PropertyInfo or name, or all at once for DataPanel. The static collection method routes each
 * property through UIDefaults.DefaultMetadataProvider rather than the instance it is called on,
 * and a second overload indexes a list by Metadata.Name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace FenviRa
{
    #region MetadataProvider:
    public class MetadataProvider
    {
        /// <summary>
        /// The entity is not read; the Metadata comes from the property alone.
        /// </summary>
        public Metadata GetMetadata(object entity, PropertyInfo pInfo)
        {
            return new Metadata(pInfo);
        }



        public Metadata GetMetadata(object entity, string propertyName)
        {
            // Both failures are reported as NullReferenceException with a message instead of
            // returning null.
            if (entity == null) throw new NullReferenceException("entity can not be null.");

            PropertyInfo pInfo = entity.GetType().GetProperty(propertyName);
            if (pInfo == null) throw new NullReferenceException("propertyName not found.");

            return GetMetadata(entity, pInfo);
        }


        /// <summary>
        /// Works from the type alone, so no instance is needed; the name lookup is case-sensitive
        /// over public properties.
        /// </summary>
        public Metadata GetMetadata<T>(string propertyName)
        {
            PropertyInfo pInfo =typeof(T).GetProperty(propertyName) ;
            if (pInfo == null) throw new NullReferenceException("propertyName not found.");

            return new Metadata(pInfo);
        }


        #region CollenctionMetadata
        public static List<Metadata> GetMetadataCollection(object entity)
        {
            List<Metadata> md = new List<Metadata>();

            // A null entity throws on GetType.
            foreach (PropertyInfo pInfo in entity.GetType().GetProperties())
                md.Add(UIDefaults.DefaultMetadataProvider.GetMetadata(entity, pInfo));

            return md;
        }


        public static Dictionary<string, Metadata> GetMetadataCollection(List<Metadata> metadataList)
        {
            Dictionary<string, Metadata> metadataDic = new Dictionary<string, Metadata>();
            
            // A duplicate Name makes Add throw ArgumentException.
            foreach(Metadata md in metadataList)
                metadataDic.Add(md.Name, md);

            return metadataDic;
        }


        #endregion
    }
    #endregion
}
