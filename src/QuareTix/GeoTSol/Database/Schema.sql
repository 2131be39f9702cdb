-- The product database: companies with their alternate names, and products whose extended
-- properties (what a product type adds, e.g. a heat pump's test points) are an XML text.
CREATE TABLE companies (
    id              uuid PRIMARY KEY,
    name            text NOT NULL,
    created_by      text,
    created_at      timestamp,
    updated_by      text,
    updated_at      timestamp,
    user_defined    boolean NOT NULL DEFAULT false
);

CREATE TABLE company_alternate_names (
    company_id      uuid NOT NULL REFERENCES companies (id) ON DELETE CASCADE,
    name            text NOT NULL,
    PRIMARY KEY (company_id, name)
);

CREATE TABLE products (
    id                  uuid PRIMARY KEY,
    company_id          uuid NOT NULL REFERENCES companies (id),
    product_group       text NOT NULL,
    name                text,
    description         text,
    visible             boolean NOT NULL DEFAULT false,
    datasource          text NOT NULL,
    date_of_datasource  timestamp,
    created_by          text,
    created_at          timestamp,
    updated_by          text,
    updated_at          timestamp,
    extended_properties text
);

CREATE INDEX products_company_group ON products (company_id, product_group);
