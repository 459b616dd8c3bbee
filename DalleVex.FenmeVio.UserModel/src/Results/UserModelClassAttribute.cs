namespace DalleVex.FenmeVio.UserModel.Infra
{
    using System;
    using DalleVex.FenmeVio.UserModel.WindowDocking;

    /// <summary>
    /// Describes a class of the user model as the program's trees show it: the model it is, its
    /// image and the images of its tree node when open and closed, the tree category it stands under,
    /// and whether it can be run.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class UserModelClassAttribute : Attribute
    {
        /// <summary>The categories of the trees a user model class stands under.</summary>
        public enum TreeCategoryType
        {
            Result
        }

        public UserModelClassAttribute(ModelName modelName)
        {
            ModelName = modelName;
        }

        public ModelName ModelName { get; }

        public UserModelImageDescriptor ImageResourceReference { get; set; }

        public UserModelImageDescriptor TreeImageOpenImageDescriptor { get; set; }

        public UserModelImageDescriptor TreeImageClosedImageDescriptor { get; set; }

        public TreeCategoryType TreeCategory { get; set; }

        public bool Executable { get; set; }
    }
}

namespace DalleVex.FenmeVio.UserModel.WindowDocking
{
    /// <summary>The user model classes named by a <see cref="Infra.UserModelClassAttribute"/>.</summary>
    public enum ModelName
    {
        BitsResult
    }
}
