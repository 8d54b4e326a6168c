/*
 * Collects error messages for one entity. Each Validate call runs a predicate against the entity
 * given to the constructor and records the message when the predicate returns true. Validate
 * returns the same validator, so checks can be chained and the messages read afterwards from
 * ErrorMessages in call order.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Runtime.Serialization;


namespace DraraTec
{
    [DataContract]
    public class Validator<TEntity> where TEntity : EntityBase
    {
        #region Private Filed
        private TEntity _entity;
        private List<string> _errorMessages;
        #endregion

        #region Public Property
        /// <summary>
        /// The list is created on first read, so callers never see null. Duplicates are kept when
        /// the same message is added twice.
        /// </summary>
        public List<string> ErrorMessages
        {
            get
            {
                if (_errorMessages == null)
                {
                    _errorMessages = new List<string>();
                }
                return _errorMessages;
            }
        }
        #endregion

        #region Constructor

        public Validator(TEntity entity)
        {
            _entity = entity;
        }

        #endregion

        #region Public Method
        /// <summary>
        /// 当predicate返回true,实体错误消息集合中添加错误消息
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public Validator<TEntity> Validate(Predicate<TEntity> predicate, string errorMessage)
        {
            // A null predicate throws NullReferenceException here. Nothing checks the entity for
            // null, so any null handling is left to the predicate.
            if (predicate(_entity))
            {
                this.ErrorMessages.Add(errorMessage);
            }
            return this;
        }
        #endregion
    }
}
