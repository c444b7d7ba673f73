-- 促销方案表 PromotionWorkings（PromotionDbBase.GetPlans 读取；ModelType 为 PosDiscountType 的值）
CREATE TABLE PromotionWorkings (
    TenantId BIGINT NOT NULL,
    ModelType SMALLINT NOT NULL,
    SheetNo VARCHAR(50),
    BatchNo VARCHAR(50),
    Name VARCHAR(100),
    MasterId BIGINT,
    RangeFlag SMALLINT,
    ItemId BIGINT,
    BrandId BIGINT,
    CategoryId BIGINT,
    CategoryCode VARCHAR(50),
    SpecialPrice DECIMAL(18,4),
    WelfareValue DECIMAL(18,4),
    SatisfyLimit DECIMAL(18,4),
    MaxSatisfyRate INT,
    SaleLimited DECIMAL(18,4),
    MemberLimited DECIMAL(18,4)
);
