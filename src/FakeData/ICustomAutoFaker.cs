/*
 * Asynchronously generates lists of models, ten by default; the three-parameter form also takes a
 * parent item.
 */
using AutoBogus;

namespace BuildingBlocks.ServiceContracts.FakeData;
public interface ICustomAutoFaker<TModel, TId>
{
	Task<List<TModel>> GenerateList(int count = 10);
}

public interface ICustomAutoFaker<TParent, TModel, TId> : ICustomAutoFaker<TModel, TId>
{
	Task<List<TModel>> GenerateList(TParent item, int count = 10);
}
