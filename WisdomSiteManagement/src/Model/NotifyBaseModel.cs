/*
 * Gives a base class for models that raise PropertyChanged. The property name is taken from a
 * lambda, so renaming a property keeps its notification in step.
 */
using System;
using System.ComponentModel; 
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace WisdomSiteManagement.Model
{
    [DataContract]
    public class NotifyBaseModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChange<T>(Expression<Func<T>> expression)
        {
            if (this.PropertyChanged != null)
            {
                // The cast requires a lambda whose body is a member access, such as () => Name,
                // which yields "Name". Any other body throws InvalidCastException.
                var body = (MemberExpression)expression.Body;
                string propertyName = body.Member.Name;
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Obsolete: use NotifyPropertyChange(()=>member)
        /// </summary>
        [Obsolete]
        protected void NotifyPropertyChange(string propertyName)
        {
            // Nothing is raised when no handler is attached.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
         
    }
}
