/*
 * Registers the domain services with a Castle Windsor container, each as a singleton, so every
 * component that resolves ICardDeck or IGameParams shares one deck and one set of game parameters.
 * Windsor fills constructor dependencies from these registrations. For example, DealingHelper
 * receives the same deck, role decider and parameters.
 */
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Pucek.Domain.Models;

namespace Pucek.Domain;

public sealed class DomainInstaller : IWindsorInstaller
{
    public void Install(IWindsorContainer container, IConfigurationStore store)
    {
        // Singletons
        container.Register(Component.For<IRandomNumber>().ImplementedBy<RandomNumber>().LifeStyle.Singleton);
        container.Register(Component.For<ICardDeck>().ImplementedBy<CardDeck>().LifeStyle.Singleton);
        container.Register(Component.For<IGameParams>().ImplementedBy<GameParams>().LifeStyle.Singleton);
        container.Register(Component.For<IPlayerRoleDecider>().ImplementedBy<PlayerRoleDecider>().LifeStyle.Singleton);
        container.Register(Component.For<IDealingHelper>().ImplementedBy<DealingHelper>().LifeStyle.Singleton);
        container.Register(Component.For<IGameHelper>().ImplementedBy<GameHelper>().LifeStyle.Singleton);
    }
}
