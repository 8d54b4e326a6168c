/*
 * Collects error messages by running caller-supplied predicates against one entity, returning
 * itself so the checks can be chained. A predicate that returns true counts as a failure.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SysPub
{
    /// <summary>
    /// 数据验证器
    /// </summary>
    [DataContract]
    public class Validator<TEntity>
         where TEntity : EntityBase
    {
        /// <summary>
        /// Every Validate call tests this same instance, which is set once in the constructor.
        /// </summary>
        private TEntity _entity;

        private List<string> _errorMessages;
        /// <summary>
        /// 验证结果的详细信息集合(保存验证中未通过的信息项)
        /// </summary>
        public List<string> ErrorMessages
        {
            get
            {
                // Created on first access, so ErrorMessages never returns null.
                if (_errorMessages == null)
                {
                    _errorMessages = new List<string>();
                }

                return _errorMessages;
            }
        }

        /// <summary>
        ///  构造方法
        /// </summary>
        public Validator(TEntity entity)
        {
            _entity = entity;
        }

        /// <summary>
        /// 验证参数
        /// </summary>
        public Validator<TEntity> Validate(Predicate<TEntity> predicate, string errorMessage)
        {
            // True means the check failed, so the message is added. Messages are appended in call
            // order, and repeated failures add duplicates. An empty list after a chain such as
            // v.Validate(a, "x").Validate(b, "y") means every check passed.
            if (predicate(_entity))
            {
                ErrorMessages.Add(errorMessage);
            }

            return this;
        }
    }
}
