/*
 * Checks the enum helpers for manhole types, plants and lifting anchors: lookups by name and
 * number, folder names, plant data, and anchor choice by part and size. It also checks which
 * inputs fall back to UNKNOWN and which throw.
 */
using System;
using Common.ManholeUtil;
using Xunit;
using static Common.ManholeUtil.BauteilType;

namespace ManholeConfigurator.Tests.Common
{
    public class ManholeUtilTests
    {
        [Fact]
        public void TypesPlantsAndAnchorsAreLookedUp()
        {
            // A lower-case name with a space still matches the type.
            Assert.Equal(ManholeType.CENTUB_DURCHLAUFSCHACHT, ManholeTypeUtil.ConvertType("centub durchlaufschacht"));
            // The catalogue tests combine this folder name into their paths.
            Assert.Equal("Kanalrohr", ManholeType.KANALROHR.GetPath());
            Assert.Equal(ManholeType.ALBELIO, ManholeTypeUtil.FromInt(3));
            // The result is true because the value is among the listed types; with no list given,
            // the answer is false.
            Assert.True(ManholeType.CREMA.IsType(ManholeType.CENTUB, ManholeType.CREMA));
            Assert.Equal("11", ManufacturingPlant.CBM.GetPlantId());
            Assert.Equal("orders.plant-a@company.example", ManufacturingPlant.CBP.GetEmail());
            Assert.Equal(AnchorType.AT_KKA0085_74, APT_Unterteil.GetAnchorType(1000, 0));
            Assert.True(AnchorType.AT_KKA0055.HatKugel());
        }

        [Fact]
        public void UnknownValuesFallBackOrThrow()
        {
            // Unknown names and numbers give UNKNOWN rather than an exception, unlike the plant
            // lookups below.
            Assert.Equal(ManholeType.UNKNOWN, ManholeTypeUtil.ConvertType("Mono"));
            Assert.Equal(ManholeType.UNKNOWN, ManholeTypeUtil.FromInt(42));
            Assert.False(ManholeType.CREMA.IsType());
            Assert.True(ManufacturingPlant.UNKNOWN.IsUnknown());
            Assert.Throws<ArgumentException>(() => ManufacturingPlant.UNKNOWN.GetPlantId());
            Assert.Throws<ArgumentException>(() => ManufacturingPlant.UNKNOWN.GetEmail());
        }

        /// <summary>
        /// The Konus rows show heights 530 and 600 picking different anchors, and the Schachtring
        /// rows show diameters 800 and 1000 doing the same.
        /// </summary>
        [Theory]
        [InlineData(APT_Auflagering, 0, 0, AnchorType.AT_KKA0055)]
        [InlineData(APT_Konus, 0, 530, AnchorType.AT_KA90)]
        [InlineData(APT_Abdeckplatte, 0, 150, AnchorType.AT_KKA0085)]
        [InlineData(APT_Konus, 0, 600, AnchorType.AT_KKA0055)]
        [InlineData(APT_Schachtring, 800, 0, AnchorType.AT_KA90)]
        [InlineData(APT_Schachtring, 1000, 0, AnchorType.AT_KKA0085)]
        [InlineData(APT_Durchlaufschacht, 0, 0, AnchorType.Versetzhuelse_90)]
        public void AnchorTypeFollowsPartAndSize(BauteilType part, double diameter, double height, AnchorType expected)
        {
            Assert.Equal(expected, part.GetAnchorType(diameter, height));
        }

        [Fact]
        public void AnchorTypeRejectsUnlistedBasesAndTheClassMarker()
        {
            // A base of diameter 900 has no anchor, while 1000 above does.
            Assert.Throws<ArgumentException>(() => APT_Unterteil.GetAnchorType(900, 0));
            Assert.Throws<ArgumentException>(() => USE_CLASS_ATTRIBUTE.GetAnchorType(1000, 0));
            Assert.False(AnchorType.AT_KA90.HatKugel());
        }
    }
}
