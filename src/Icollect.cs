/*
 * Declares the insert, delete, update, lookup-by-integer-Id and list-all operations for
 * collectModel records.
 */
using System.Collections.Generic;

namespace collectService
{
    public interface Icollect
    {
        ////增
        int insert(collectModel o);
        ////删
        int del(int Id);
        ////改
        int update(collectModel o);
        ////主键查询单个记录
        collectModel getById(int Id);
        ////查询表中所有记录
        IList<collectModel> getAll();
    }
}
